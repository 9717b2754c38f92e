/*
 * Renders a portal module that shows one FAQ entry with its attached files. InvokeAsync first
 * resolves the module view model and view path, then reads the entry id from the query string and
 * loads that entry for the current application. It then lists the files related to the entry and
 * converts each one into a response that carries a generated URL. The entry and files go into one
 * model for the view, and a missing or unparsable id yields empty content.
 */
using SERP.Dictionary.Business;
using SERP.Dictionary.Entities;
using SERP.FileManagementService.Business;
using SERP.Framework.Common;
using SERP.OPACModules.LibraryFAQsDetail.Models;
using SERP.PortalModules.Base.Business;
using SERP.FileManagementService.Entities;
using System;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;
using Microsoft.AspNetCore.Mvc;
using SERP.FileManagementService.Models;
using SERP.Framework.MvcModules;

namespace SERP.OPACModules.LibraryFAQsDetail.Components
{
    public class LibraryFAQsDetailViewComponent : BaseModuleComponent
	{
		
		private readonly IFaQsRepository _faqRepository;
		private readonly IFileService _fileService;
		private readonly IFileUrlGenerator _fileUrlGenerator;

		public LibraryFAQsDetailViewComponent(IFaQsRepository faqRepository,IFileService fileService, IFileUrlGenerator fileUrlGenerator,
			IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting) : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
		{
			_faqRepository = faqRepository;
			_fileService = fileService;
			_fileUrlGenerator = fileUrlGenerator;
		}

		public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
		{
			ModuleViewModel viewModel = await Process(moduleViewModel);
			var viewPath = GetViewPath(viewModel, "LibraryFAQsDetail", "LibraryFAQsDetail.cshtml");

			var type = HttpContext.Request.Query["type"];
			var id = HttpContext.Request.Query["id"];

			// A non-GUID id skips the lookup and gives null, so "?id=abc" returns empty content
			// just as an unknown id does.
			var faq = Guid.TryParse(id, out var faqId) ? await _faqRepository.FindAsync(GetApplicationId(), faqId) : null;
			if (faq == null) return Content(string.Empty);
			// The file list is awaited first, and then each file is converted asynchronously
			// through ConvertToFileResponse.
			var files = await (await _fileService.ListFilesByRelatedObjectAsync(GetApplicationId(), faq.Id))
			.SelectAsync(async x => await ConvertToFileResponse(x));
			var model = new FaQsDetailViewModel() { FAQ = faq, Files = files };
			model = AutoMapperUtils.AutoMap(viewModel, model);
			return View(viewPath, model);
		}
		private async Task<FileResponseModel> ConvertToFileResponse(FileEntity fileEntity)
		{
			var res = AutoMapperUtils.AutoMap<FileEntity, FileResponseModel>(fileEntity);
			// The URL is built from the current request, so it depends on the host and scheme used
			// to reach the page.
			res.FileUrl = await _fileUrlGenerator.GenerateUrl(HttpContext.Request, fileEntity, false);
			return res;
		}

	}
}

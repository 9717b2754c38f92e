// Stand-ins for the portal's framework and services: only the members that the module calls.
using Mapster;
using Microsoft.AspNetCore.Mvc;
using SERP.Dictionary.Business;
using SERP.Dictionary.Entities;
using SERP.FileManagementService.Business;
using SERP.FileManagementService.Entities;
using SERP.Framework.Common;
using SERP.PortalModules.Base.Business;
using Weikio.PluginFramework.Abstractions;

namespace Weikio.PluginFramework.Abstractions
{
	/// <summary>
	/// Declares no members in this stub, unlike the Weikio PluginFramework interface, which exposes
	/// plugin lookup.
	/// </summary>
	public interface IPluginCatalog { }
}
namespace SERP.PortalModules.Base.Business
{
	public interface IPortalSettingService { }
}
namespace SERP.Framework.Common
{
	public class TenantSettings
	{
		public Guid ApplicationId { get; set; }
	}
	public static class AutoMapperUtils
	{
		public static TDest AutoMap<TSource, TDest>(TSource source) => source.Adapt<TSource, TDest>();
		public static TDest AutoMap<TSource, TDest>(TSource source, TDest dest) => source.Adapt(dest);
	}
	public static class EnumerableExtensions
	{
		public static async Task<IEnumerable<TResult>> SelectAsync<T, TResult>(this IEnumerable<T> source, Func<T, Task<TResult>> selector)
			=> await Task.WhenAll(source.Select(selector));
	}
}
namespace SERP.Framework.MvcModules
{
	public class ModuleViewModel { }
	public abstract class BaseModuleComponent : ViewComponent
	{
		private readonly TenantSettings _tenantSetting;
		protected BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting)
			=> _tenantSetting = tenantSetting;
		public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);
		protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(System.Text.Json.JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel)!);
		protected string GetViewPath(ModuleViewModel viewModel, string folder, string view) => $"~/Views/{folder}/{view}";
		protected Guid GetApplicationId() => _tenantSetting.ApplicationId;
	}
}
namespace SERP.Dictionary.Entities
{
	public class QuestionAnswer
	{
		public Guid Id { get; set; }
		public string? Question { get; set; }
		public string? Answer { get; set; }
	}
}
namespace SERP.Dictionary.Business
{
	public interface IFaQsRepository
	{
		Task<QuestionAnswer?> FindAsync(Guid applicationId, Guid id);
	}
}
namespace SERP.FileManagementService.Entities
{
	public class FileEntity
	{
		public Guid Id { get; set; }
		public Guid RelatedObjectId { get; set; }
		public string? FileName { get; set; }
	}
}
namespace SERP.FileManagementService.Models
{
	public class FileResponseModel
	{
		public string? FileName { get; set; }
		public string? FileUrl { get; set; }
	}
}
namespace SERP.FileManagementService.Business
{
	public interface IFileService
	{
		Task<IEnumerable<FileEntity>> ListFilesByRelatedObjectAsync(Guid applicationId, Guid relatedObjectId);
	}
	public interface IFileUrlGenerator
	{
		Task<string> GenerateUrl(HttpRequest request, FileEntity fileEntity, bool download);
	}
}

public record PortalData(TenantSettings Tenant, List<QuestionAnswer> FAQs, List<FileEntity> Files)
	: IFaQsRepository, IFileService, IFileUrlGenerator, IPluginCatalog, IPortalSettingService
{
	public Task<QuestionAnswer?> FindAsync(Guid applicationId, Guid id) => Task.FromResult(FAQs.FirstOrDefault(x => x.Id == id));
	public Task<IEnumerable<FileEntity>> ListFilesByRelatedObjectAsync(Guid applicationId, Guid relatedObjectId)
		=> Task.FromResult(Files.Where(x => x.RelatedObjectId == relatedObjectId));
	public Task<string> GenerateUrl(HttpRequest request, FileEntity fileEntity, bool download)
		=> Task.FromResult($"{request.Scheme}://{request.Host}/files/{fileEntity.Id}/{fileEntity.FileName}");
}

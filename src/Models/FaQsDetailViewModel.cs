/*
 * Carries the FAQ entry and its attached file responses to the detail view, along with the
 * inherited module view data.
 */
using SERP.Dictionary.Entities;
using SERP.FileManagementService.Models;
using SERP.Framework.MvcModules;
using System.Collections.Generic;

namespace SERP.OPACModules.LibraryFAQsDetail.Models
{
    public class FaQsDetailViewModel : ModuleViewModel
    {
		public QuestionAnswer? FAQ { get; set; }
        public IEnumerable<FileResponseModel>? Files { get; set; }
	}
}

// Stand-in for the portal: a page at / that holds the module.
using Microsoft.AspNetCore.Mvc;

var builder = WebApplication.CreateBuilder(args);
var data = builder.Configuration.Get<PortalData>()!;
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton(data.Tenant);
foreach (var service in typeof(PortalData).GetInterfaces())
	builder.Services.AddSingleton(service, data);
var app = builder.Build();
app.MapControllers();
app.Run();

public class PortalController : Controller
{
	[HttpGet("/")]
	public IActionResult Index() => ViewComponent("LibraryFAQsDetail", new { moduleViewModel = "{}" });
}

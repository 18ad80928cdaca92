// Registers the two whole pages of this folder, so that MVC finds them by their view paths.
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Tests_Create), @"mvc.1.0.view", @"/Views/Tests/Create.cshtml")]
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_AdminDashboard_SettingsDetails), @"mvc.1.0.view", @"/Views/AdminDashboard/SettingsDetails.cshtml")]

#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;
    #nullable restore
#line 1 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 2 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 3 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 4 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Identity;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 5 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Routing;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 6 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Models;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 7 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using System.Web;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 8 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using System.Net.Http;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 9 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using System.Net.Http.Json;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 10 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Configuration;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 11 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Configuration.UserSecrets;

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Renders one Models.Settings record as a read-only page. Model is dereferenced throughout
    /// without a null check, starting with Model.Id in the Edit link. The action must therefore
    /// always pass a record, because a null model throws before any settings card is written.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/AdminDashboard/SettingsDetails.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_AdminDashboard_SettingsDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Models.Settings>
    {
        /// <summary>
        /// These attribute values are fixed strings. They are created once and shared by every
        /// render of this page.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_PageHeader", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The Back link goes to SettingsList with no route values, so nothing from this record is
        /// carried back.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "SettingsList", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("btn btn-secondary me-2"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The target of the Edit link. The record's Id is added on each render as route value
        /// "id".
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_3 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("asp-action", "Settings", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_4 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("btn btn-primary"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Points at the tag currently being built. Each Begin replaces it and each End restores
        /// the previous one.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Holds the rendered text of the bound attribute between EndWriteTagHelperAttribute and
        /// its use as a route value.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use and kept for the whole render. It wraps this page instance's
        /// writing-scope methods, which is why it cannot be static.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.AnchorTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order. Warning 1998 is silenced because the
        /// child-content lambdas are async but contain no await.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
    WriteLiteral("\n");
#nullable restore
#line 2 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
  
    // Set before any markup so the layout, which renders after this body, can read the title.
    ViewData["Title"] = "Settings Details";

#line default
#line hidden
#nullable disable
    WriteLiteral("\n");
    // A self-closing partial named "_PageHeader" with an empty child body. The partial's output
    // replaces the tag.
    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "a61d8e28b58bb314cc68f76f41fb11b9a55d5e4b1b583e9f1e4c12f919bf846f5509", async() => {
    }
    );
    // Each tag gets a fresh helper instance. The field is only a slot and is overwritten by the
    // next helper of the same type.
    __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
    __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
    __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
    __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
    // When no helper supplied content, the child body runs and becomes the content. For the
    // anchors this is the icon and label text.
    if (!__tagHelperExecutionContext.Output.IsContentModified)
    {
        await __tagHelperExecutionContext.SetOutputContentAsync();
    }
    // Writes the finished element, with its start tag, attributes, content and end tag, into the
    // page at this point.
    Write(__tagHelperExecutionContext.Output);
    // Every Begin must be matched by End. End restores the enclosing context; a missing End would
    // leave later tags nested inside this tag's scope.
    __tagHelperExecutionContext = __tagHelperScopeManager.End();
    WriteLiteral(@"


<div class=""container-fluid mt-4"">
    <!-- Page Header -->
    <div class=""row mb-4"">
        <div class=""col-lg-12"">
            <div class=""d-flex justify-content-between align-items-center"">
                <div>
                    <h1 class=""display-6 fw-bold"">
                        <i class=""fas fa-info-circle me-2 text-info""></i>
                        Settings Details
                    </h1>
                    <p class=""text-muted"">View complete settings configuration</p>
                </div>
                <div>
                    ");
    // The Back button. The child lambda supplies the icon and the "Back" label as its content.
    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "a61d8e28b58bb314cc68f76f41fb11b9a55d5e4b1b583e9f1e4c12f919bf846f7205", async() => {
        WriteLiteral("\n                        <i class=\"fas fa-arrow-left me-1\"></i>Back\n                    ");
    }
    );
    __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.AnchorTagHelper>();
    __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
    // The action comes from the shared static attribute. Without asp-controller, the link resolves
    // against the current controller.
    __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_1.Value;
    __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
    // A plain class attribute, passed through to the output unchanged.
    __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
    if (!__tagHelperExecutionContext.Output.IsContentModified)
    {
        await __tagHelperExecutionContext.SetOutputContentAsync();
    }
    Write(__tagHelperExecutionContext.Output);
    __tagHelperExecutionContext = __tagHelperScopeManager.End();
    WriteLiteral("\n                    ");
    __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "a61d8e28b58bb314cc68f76f41fb11b9a55d5e4b1b583e9f1e4c12f919bf846f8554", async() => {
        WriteLiteral("\n                        <i class=\"fas fa-edit me-1\"></i>Edit Settings\n                    ");
    }
    );
    // A new instance for the Edit anchor, so the Back link's Action value does not carry over.
    __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.AnchorTagHelper>();
    __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
    // Points Edit at the Settings action. The id added below selects the record.
    __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_3.Value;
    __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_3);
    // The asp-route-id value is stored in the RouteValues dictionary by key, so that dictionary
    // must already exist. If a helper arrived with it null, rendering stops with
    // InvalidOperationException instead of quietly dropping the id from the Edit link.
    if (__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues == null)
    {
        throw new InvalidOperationException(InvalidTagHelperIndexerAssignment("asp-route-id", "Microsoft.AspNetCore.Mvc.TagHelpers.AnchorTagHelper", "RouteValues"));
    }
    // Model.Id is captured into a string buffer instead of the page output. That string becomes
    // route value "id" for the Settings action, so the Edit link targets this same record.
    BeginWriteTagHelperAttribute();
#nullable restore
#line 47 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
              WriteLiteral(Model.Id);

#line default
#line hidden
#nullable disable
    // Returns the buffered text and switches writing back to the page. Anything written after this
    // point appears in the output again.
    __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
    // Assigning by key overwrites any earlier "id". This page supplies only this one route value.
    __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues["id"] = __tagHelperStringValueBuffer;
    // The attribute is also registered on the context so the helper sees it among all attributes.
    // The anchor helper turns asp-* attributes into the href instead of echoing them into the
    // markup.
    __tagHelperExecutionContext.AddTagHelperAttribute("asp-route-id", __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues["id"], global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_4);
    await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
    if (!__tagHelperExecutionContext.Output.IsContentModified)
    {
        await __tagHelperExecutionContext.SetOutputContentAsync();
    }
    Write(__tagHelperExecutionContext.Output);
    __tagHelperExecutionContext = __tagHelperScopeManager.End();
    WriteLiteral(@"
                </div>
            </div>
        </div>
    </div>

    <!-- Settings Information Cards -->
    <div class=""row g-4"">
        <!-- General Settings -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-primary-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-building me-2""></i>General Information
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-5"">Platform Name:</dt>
                        <dd class=""col-sm-7"">
                            <strong>");
#nullable restore
#line 71 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                              // Write HTML-encodes its argument, so markup stored in a setting
                              // shows as plain text. The ?? fallback catches only null. An empty
                              // PlatformName renders an empty strong element, whereas fields
                              // checked with IsNullOrEmpty, such as the contact email, show "N/A"
                              // for both null and "".
                              Write(Model.PlatformName ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</strong>\n                        </dd>\n\n                        <dt class=\"col-sm-5\">Institution Name:</dt>\n                        <dd class=\"col-sm-7\">\n");
#nullable restore
#line 76 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             // The logo appears only when its URL is non-empty. Both branches
                             // print the institution name with the same "N/A" fallback, so
                             // changing the text in one branch alone would make the name's display
                             // depend on whether a logo is set.
                             if (!string.IsNullOrEmpty(Model.InstitutionLogoUrl))
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <div class=\"d-flex align-items-center\">\n                                    <img");
            // The last argument equals the number of value parts written before EndWriteAttribute:
            // one here, two for the mailto link, three for the colour style. With a single part, a
            // null value would drop the whole attribute, but the enclosing branch already requires
            // a non-empty URL.
            BeginWriteAttribute("src", " src=\"", 2128, "\"", 2159, 1);
#nullable restore
#line 78 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// The false flag marks the URL as a value to HTML-encode inside the attribute. A quote in it is
// therefore written as an entity instead of ending src.
WriteAttributeValue("", 2134, Model.InstitutionLogoUrl, 2134, 25, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" alt=\"Logo\" class=\"rounded me-2\" style=\"width: 32px; height: 32px; object-fit: cover;\">\n                                    <span>");
#nullable restore
#line 79 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                     Write(Model.InstitutionName ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n                                </div>\n");
#nullable restore
#line 81 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span>");
#nullable restore
#line 84 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                 Write(Model.InstitutionName ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n");
#nullable restore
#line 85 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                        </dd>

                        <dt class=""col-sm-5"">Primary Contact Email:</dt>
                        <dd class=""col-sm-7"">
");
#nullable restore
#line 89 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             // An empty address shows a muted "N/A" instead of a mailto link with
                             // nothing after the colon.
                             if (!string.IsNullOrEmpty(Model.PrimaryContactEmail))
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <a");
            // The href has two parts: the unencoded literal "mailto:" and the encoded contact
            // address, appended directly after the colon with no separator.
            BeginWriteAttribute("href", " href=\"", 2869, "\"", 2909, 2);
            WriteAttributeValue("", 2876, "mailto:", 2876, 7, true);
#nullable restore
#line 91 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue("", 2883, Model.PrimaryContactEmail, 2883, 26, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" class=\"text-decoration-none\">\n                                    <i class=\"fas fa-envelope me-1\"></i>");
#nullable restore
#line 92 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                                   // Shows the same address as the link text. Here
                                                                   // Write encodes it for element content rather than
                                                                   // for an attribute.
                                                                   Write(Model.PrimaryContactEmail);

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                </a>\n");
#nullable restore
#line 94 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"text-muted\">N/A</span>\n");
#nullable restore
#line 97 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                        </dd>

                        <dt class=""col-sm-5"">Time Zone:</dt>
                        <dd class=""col-sm-7"">
                            <span class=""badge bg-info"">
                                <i class=""fas fa-globe me-1""></i>");
#nullable restore
#line 102 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                            Write(Model.TimeZone ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-5"">Default Language:</dt>
                        <dd class=""col-sm-7"">");
#nullable restore
#line 106 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.DefaultLanguage ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-5\">Date Format:</dt>\n                        <dd class=\"col-sm-7\">\n                            <code>");
#nullable restore
#line 109 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             Write(Model.DateFormat ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</code>
                        </dd>

                        <dt class=""col-sm-5"">Time Format:</dt>
                        <dd class=""col-sm-7"">
                            <code>");
#nullable restore
#line 113 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             Write(Model.TimeFormat ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</code>
                        </dd>

                        <dt class=""col-sm-5"">Default Currency:</dt>
                        <dd class=""col-sm-7"">
                            <span class=""badge bg-success"">");
#nullable restore
#line 117 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                       Write(Model.DefaultCurrency ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</span>
                        </dd>

                        <dt class=""col-sm-5"">Theme:</dt>
                        <dd class=""col-sm-7"">
                            <span class=""badge bg-dark"">");
#nullable restore
#line 121 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                  Write(Model.Theme ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n                        </dd>\n\n                        <dt class=\"col-sm-5\">Primary Color:</dt>\n                        <dd class=\"col-sm-7\">\n");
#nullable restore
#line 125 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             // An empty colour shows a muted "N/A" instead of a swatch with no
                             // background.
                             if (!string.IsNullOrEmpty(Model.PrimaryColor))
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"d-inline-flex align-items-center\">\n                                    <span class=\"color-swatch me-2\"");
            // The style is built from three parts: the literal "background-color:", the colour
            // with a leading space, and ";". With PrimaryColor "#336699" this gives
            // style="background-color: #336699;". The value is only HTML-encoded, not checked as
            // CSS. A browser ignores an invalid declaration, which leaves the swatch with just its
            // grey border.
            BeginWriteAttribute("style", " style=\"", 5025, "\"", 5071, 3);
            WriteAttributeValue("", 5033, "background-color:", 5033, 17, true);
            WriteAttributeValue(" ", 5050, 
#nullable restore
#line 127 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                               Model.PrimaryColor

#line default
#line hidden
#nullable disable
            , 5051, 19, false);
            WriteAttributeValue("", 5070, ";", 5070, 1, true);
            EndWriteAttribute();
            WriteLiteral("></span>\n                                    <code>");
#nullable restore
#line 128 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                     Write(Model.PrimaryColor);

#line default
#line hidden
#nullable disable
            WriteLiteral("</code>\n                                </span>\n");
#nullable restore
#line 130 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"text-muted\">N/A</span>\n");
#nullable restore
#line 133 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                        </dd>

                        <dt class=""col-sm-5"">Secondary Color:</dt>
                        <dd class=""col-sm-7"">
");
#nullable restore
#line 137 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             if (!string.IsNullOrEmpty(Model.SecondaryColor))
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"d-inline-flex align-items-center\">\n                                    <span class=\"color-swatch me-2\"");
            // Uses the same three-part style as the primary swatch, but with SecondaryColor. Keep
            // the two in step so both swatches render alike.
            BeginWriteAttribute("style", " style=\"", 5780, "\"", 5828, 3);
            WriteAttributeValue("", 5788, "background-color:", 5788, 17, true);
            WriteAttributeValue(" ", 5805, 
#nullable restore
#line 139 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                               Model.SecondaryColor

#line default
#line hidden
#nullable disable
            , 5806, 21, false);
            WriteAttributeValue("", 5827, ";", 5827, 1, true);
            EndWriteAttribute();
            WriteLiteral("></span>\n                                    <code>");
#nullable restore
#line 140 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                     Write(Model.SecondaryColor);

#line default
#line hidden
#nullable disable
            WriteLiteral("</code>\n                                </span>\n");
#nullable restore
#line 142 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"text-muted\">N/A</span>\n");
#nullable restore
#line 145 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                        </dd>
                    </dl>
                </div>
            </div>
        </div>

        <!-- Security Settings -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-danger-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-shield-alt me-2""></i>Security Settings
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-6"">Authentication Method:</dt>
                        <dd class=""col-sm-6"">
                            <span class=""badge bg-primary"">");
#nullable restore
#line 166 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                      Write(Model.AuthenticationMethod ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Min Password Length:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 169 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // Numbers print as stored, followed by a fixed unit word.
                                        // There is no conversion, so a value of 0 shows "0
                                        // characters".
                                        Write(Model.MinPasswordLength);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" characters</dd>

                        <dt class=""col-sm-6"">Require Uppercase:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 7245, "\"", 7316, 2);
            WriteAttributeValue("", 7253, "badge", 7253, 5, true);
#nullable restore
#line 172 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// The badge class is "badge" plus a space and one of two colour classes. RequireUppercase true
// gives class="badge bg-success"; false gives class="badge bg-secondary". Every boolean badge
// below follows this pattern.
WriteAttributeValue(" ", 7258, Model.RequireUppercase ? "bg-success" : "bg-secondary", 7259, 57, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 7353, "\"", 7421, 3);
            WriteAttributeValue("", 7361, "fas", 7361, 3, true);
#nullable restore
#line 173 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// The icon class has three parts, "fas", the chosen glyph and "me-1", joined by spaces. True gives
// class="fas fa-check me-1".
WriteAttributeValue(" ", 7364, Model.RequireUppercase ? "fa-check" : "fa-times", 7365, 51, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 7416, "me-1", 7417, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 174 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.RequireUppercase ? "Yes" : "No");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Require Lowercase:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 7716, "\"", 7787, 2);
            WriteAttributeValue("", 7724, "badge", 7724, 5, true);
#nullable restore
#line 179 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 7729, Model.RequireLowercase ? "bg-success" : "bg-secondary", 7730, 57, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 7824, "\"", 7892, 3);
            WriteAttributeValue("", 7832, "fas", 7832, 3, true);
#nullable restore
#line 180 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 7835, Model.RequireLowercase ? "fa-check" : "fa-times", 7836, 51, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 7887, "me-1", 7888, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 181 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.RequireLowercase ? "Yes" : "No");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Require Numbers:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 8185, "\"", 8254, 2);
            WriteAttributeValue("", 8193, "badge", 8193, 5, true);
#nullable restore
#line 186 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 8198, Model.RequireNumbers ? "bg-success" : "bg-secondary", 8199, 55, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 8291, "\"", 8357, 3);
            WriteAttributeValue("", 8299, "fas", 8299, 3, true);
#nullable restore
#line 187 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 8302, Model.RequireNumbers ? "fa-check" : "fa-times", 8303, 49, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 8352, "me-1", 8353, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 188 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.RequireNumbers ? "Yes" : "No");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Require Special Chars:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 8654, "\"", 8733, 2);
            WriteAttributeValue("", 8662, "badge", 8662, 5, true);
#nullable restore
#line 193 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 8667, Model.RequireSpecialCharacters ? "bg-success" : "bg-secondary", 8668, 65, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 8770, "\"", 8846, 3);
            WriteAttributeValue("", 8778, "fas", 8778, 3, true);
#nullable restore
#line 194 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 8781, Model.RequireSpecialCharacters ? "fa-check" : "fa-times", 8782, 59, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 8841, "me-1", 8842, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 195 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.RequireSpecialCharacters ? "Yes" : "No");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Two-Factor Auth:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 9147, "\"", 9222, 2);
            WriteAttributeValue("", 9155, "badge", 9155, 5, true);
#nullable restore
#line 200 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 9160, Model.TwoFactorAuthEnabled ? "bg-success" : "bg-secondary", 9161, 61, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 9259, "\"", 9345, 3);
            WriteAttributeValue("", 9267, "fas", 9267, 3, true);
#nullable restore
#line 201 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 9270, Model.TwoFactorAuthEnabled ? "fa-check-circle" : "fa-times-circle", 9271, 69, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 9340, "me-1", 9341, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 202 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.TwoFactorAuthEnabled ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Session Timeout:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 206 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // Shown in minutes as stored: 90 prints "90 minutes", not
                                        // "1.5 hours". The lockout row below works the same way.
                                        Write(Model.SessionTimeoutMinutes);

#line default
#line hidden
#nullable disable
            WriteLiteral(" minutes</dd>\n\n                        <dt class=\"col-sm-6\">Max Login Attempts:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 209 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.MaxLoginRetryAttempts);

#line default
#line hidden
#nullable disable
            WriteLiteral(" attempts</dd>\n\n                        <dt class=\"col-sm-6\">Account Lockout:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 212 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.AccountLockoutMinutes);

#line default
#line hidden
#nullable disable
            WriteLiteral(" minutes</dd>\n\n                        <dt class=\"col-sm-6\">Data Retention:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 215 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // This setting is separate from BackupRetentionDays in the
                                        // backup card. The two are never combined here.
                                        Write(Model.DataRetentionDays);

#line default
#line hidden
#nullable disable
            WriteLiteral(" days</dd>\n\n                        <dt class=\"col-sm-6\">Cookie Consent:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 10267, "\"", 10342, 2);
            WriteAttributeValue("", 10275, "badge", 10275, 5, true);
#nullable restore
#line 218 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 10280, Model.RequireCookieConsent ? "bg-success" : "bg-secondary", 10281, 61, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 219 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           // This badge has no icon, unlike the password rules above. Its text is
                           // "Required" or "Not Required" rather than "Yes" or "No".
                           Write(Model.RequireCookieConsent ? "Required" : "Not Required");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>
                    </dl>
                </div>
            </div>
        </div>

        <!-- Email Settings -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-info-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-envelope me-2""></i>Email Configuration
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-6"">SMTP Server:</dt>
                        <dd class=""col-sm-6"">");
#nullable restore
#line 240 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.SmtpServer ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-6\">SMTP Port:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 243 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // SmtpPort has no "N/A" fallback. Whatever number is
                                        // stored prints, 0 included.
                                        Write(Model.SmtpPort);

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-6\">SMTP Username:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 246 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.SmtpUsername ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-6\">Enable SSL/TLS:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 11575, "\"", 11643, 2);
            WriteAttributeValue("", 11583, "badge", 11583, 5, true);
#nullable restore
#line 249 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// A lock or unlock glyph replaces the check or times icon used elsewhere. The colour classes
// follow the usual true or false pattern.
WriteAttributeValue(" ", 11588, Model.SmtpEnableSsl ? "bg-success" : "bg-secondary", 11589, 54, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 11680, "\"", 11745, 3);
            WriteAttributeValue("", 11688, "fas", 11688, 3, true);
#nullable restore
#line 250 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 11691, Model.SmtpEnableSsl ? "fa-lock" : "fa-unlock", 11692, 48, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 11740, "me-1", 11741, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 251 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.SmtpEnableSsl ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Sender Email:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 255 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // The sender address is plain encoded text, not a mailto
                                        // link like the primary contact.
                                        Write(Model.SenderEmailAddress ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-6\">Sender Name:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 258 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        Write(Model.SenderName ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral("</dd>\n\n                        <dt class=\"col-sm-6\">Welcome Email:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 12338, "\"", 12411, 2);
            WriteAttributeValue("", 12346, "badge", 12346, 5, true);
#nullable restore
#line 261 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 12351, Model.EnableWelcomeEmail ? "bg-success" : "bg-secondary", 12352, 59, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 262 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableWelcomeEmail ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Enrollment Notifications:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 12721, "\"", 12805, 2);
            WriteAttributeValue("", 12729, "badge", 12729, 5, true);
#nullable restore
#line 265 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 12734, Model.EnableEnrollmentNotifications ? "bg-success" : "bg-secondary", 12735, 70, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 266 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableEnrollmentNotifications ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Grade Notifications:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 13121, "\"", 13200, 2);
            WriteAttributeValue("", 13129, "badge", 13129, 5, true);
#nullable restore
#line 269 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 13134, Model.EnableGradeNotifications ? "bg-success" : "bg-secondary", 13135, 65, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 270 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableGradeNotifications ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Test Reminders:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 13506, "\"", 13580, 2);
            WriteAttributeValue("", 13514, "badge", 13514, 5, true);
#nullable restore
#line 273 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 13519, Model.EnableTestReminders ? "bg-success" : "bg-secondary", 13520, 60, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 274 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableTestReminders ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Email Verification:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 13885, "\"", 13965, 2);
            WriteAttributeValue("", 13893, "badge", 13893, 5, true);
#nullable restore
#line 277 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 13898, Model.EmailVerificationRequired ? "bg-success" : "bg-secondary", 13899, 66, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 278 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EmailVerificationRequired ? "Required" : "Not Required");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>
                    </dl>
                </div>
            </div>
        </div>

        <!-- Feature Toggles -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-success-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-toggle-on me-2""></i>Feature Toggles
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-6"">User Registration:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 14789, "\"", 14866, 2);
            WriteAttributeValue("", 14797, "badge", 14797, 5, true);
#nullable restore
#line 300 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 14802, Model.EnableUserRegistration ? "bg-success" : "bg-secondary", 14803, 63, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 14903, "\"", 14991, 3);
            WriteAttributeValue("", 14911, "fas", 14911, 3, true);
#nullable restore
#line 301 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 14914, Model.EnableUserRegistration ? "fa-check-circle" : "fa-times-circle", 14915, 71, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 14986, "me-1", 14987, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 302 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableUserRegistration ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Certificates:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 15297, "\"", 15370, 2);
            WriteAttributeValue("", 15305, "badge", 15305, 5, true);
#nullable restore
#line 307 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 15310, Model.EnableCertificates ? "bg-success" : "bg-secondary", 15311, 59, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 15407, "\"", 15491, 3);
            WriteAttributeValue("", 15415, "fas", 15415, 3, true);
#nullable restore
#line 308 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 15418, Model.EnableCertificates ? "fa-check-circle" : "fa-times-circle", 15419, 67, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 15486, "me-1", 15487, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 309 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableCertificates ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Discussions:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 15792, "\"", 15864, 2);
            WriteAttributeValue("", 15800, "badge", 15800, 5, true);
#nullable restore
#line 314 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 15805, Model.EnableDiscussions ? "bg-success" : "bg-secondary", 15806, 58, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 15901, "\"", 15984, 3);
            WriteAttributeValue("", 15909, "fas", 15909, 3, true);
#nullable restore
#line 315 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 15912, Model.EnableDiscussions ? "fa-check-circle" : "fa-times-circle", 15913, 66, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 15979, "me-1", 15980, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 316 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableDiscussions ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Notifications:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 16286, "\"", 16360, 2);
            WriteAttributeValue("", 16294, "badge", 16294, 5, true);
#nullable restore
#line 321 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 16299, Model.EnableNotifications ? "bg-success" : "bg-secondary", 16300, 60, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 16397, "\"", 16482, 3);
            WriteAttributeValue("", 16405, "fas", 16405, 3, true);
#nullable restore
#line 322 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 16408, Model.EnableNotifications ? "fa-check-circle" : "fa-times-circle", 16409, 68, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 16477, "me-1", 16478, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 323 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableNotifications ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Push Notifications:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 16791, "\"", 16869, 2);
            WriteAttributeValue("", 16799, "badge", 16799, 5, true);
#nullable restore
#line 328 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 16804, Model.EnablePushNotifications ? "bg-success" : "bg-secondary", 16805, 64, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 329 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnablePushNotifications ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">SMS Notifications:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 17177, "\"", 17254, 2);
            WriteAttributeValue("", 17185, "badge", 17185, 5, true);
#nullable restore
#line 332 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 17190, Model.EnableSmsNotifications ? "bg-success" : "bg-secondary", 17191, 63, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 333 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableSmsNotifications ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Maintenance Mode:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 17560, "\"", 17638, 2);
            WriteAttributeValue("", 17568, "badge", 17568, 5, true);
#nullable restore
#line 336 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// Unlike the other toggles, true is the state that calls for attention. An active maintenance mode
// gets the yellow warning badge with dark text, and false gets green.
WriteAttributeValue(" ", 17573, Model.MaintenanceMode ? "bg-warning text-dark" : "bg-success", 17574, 64, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 17675, "\"", 17742, 3);
            WriteAttributeValue("", 17683, "fas", 17683, 3, true);
#nullable restore
#line 337 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
// A tools glyph while maintenance is active, and a check while it is inactive.
WriteAttributeValue(" ", 17686, Model.MaintenanceMode ? "fa-tools" : "fa-check", 17687, 50, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 17737, "me-1", 17738, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 338 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           // "Active" and "Inactive" here differ from the "Enabled" and "Disabled"
                           // wording of the other toggles.
                           Write(Model.MaintenanceMode ? "Active" : "Inactive");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n");
#nullable restore
#line 341 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                         // The message shows only while maintenance mode is on and the text is
                         // non-empty. A message saved with the mode off stays hidden. An empty
                         // message with the mode on shows just the Active badge.
                         if (Model.MaintenanceMode && !string.IsNullOrEmpty(Model.MaintenanceMessage))
                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                            <dt class=\"col-sm-12 mt-2\">Maintenance Message:</dt>\n                            <dd class=\"col-sm-12\">\n                                <div class=\"alert alert-warning mb-0\">\n                                    <i class=\"fas fa-exclamation-triangle me-2\"></i>\n                                    ");
#nullable restore
#line 345 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                               // Encoded text inside the alert. Line breaks in the stored message
                               // collapse to spaces, as with any HTML whitespace.
                               Write(Model.MaintenanceMessage);

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                                </div>\n                            </dd>\n");
#nullable restore
#line 347 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                        }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                    </dl>
                </div>
            </div>
        </div>

        <!-- API Settings -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-warning-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-plug me-2""></i>API Configuration
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-6"">API Base URL:</dt>
                        <dd class=""col-sm-6"">
");
#nullable restore
#line 367 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             // The URL appears as encoded text in a code element, not as a link.
                             // An empty value shows a muted "N/A".
                             if (!string.IsNullOrEmpty(Model.ApiBaseUrl))
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <code>");
#nullable restore
#line 369 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                 Write(Model.ApiBaseUrl);

#line default
#line hidden
#nullable disable
            WriteLiteral("</code>\n");
#nullable restore
#line 370 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                <span class=\"text-muted\">N/A</span>\n");
#nullable restore
#line 373 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                        </dd>\n\n                        <dt class=\"col-sm-6\">JWT Token Expiration:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 377 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // Shown in hours as stored. The other durations on this
                                        // page use minutes or days, so mind the unit when
                                        // comparing.
                                        Write(Model.JwtTokenExpirationHours);

#line default
#line hidden
#nullable disable
            WriteLiteral(" hours</dd>\n\n                        <dt class=\"col-sm-6\">Enable CORS:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 19780, "\"", 19845, 2);
            WriteAttributeValue("", 19788, "badge", 19788, 5, true);
#nullable restore
#line 380 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 19793, Model.EnableCors ? "bg-success" : "bg-secondary", 19794, 51, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 381 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableCors ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Rate Limiting:</dt>\n                        <dd class=\"col-sm-6\">\n                            <span");
            BeginWriteAttribute("class", " class=\"", 20136, "\"", 20209, 2);
            WriteAttributeValue("", 20144, "badge", 20144, 5, true);
#nullable restore
#line 384 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 20149, Model.EnableRateLimiting ? "bg-success" : "bg-secondary", 20150, 59, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                ");
#nullable restore
#line 385 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableRateLimiting ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral("\n                            </span>\n                        </dd>\n\n                        <dt class=\"col-sm-6\">Rate Limit:</dt>\n                        <dd class=\"col-sm-6\">");
#nullable restore
#line 389 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // Shown whether or not rate limiting is enabled. The
                                        // number does not depend on EnableRateLimiting here.
                                        Write(Model.RateLimitRequestsPerMinute);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" requests/min</dd>
                    </dl>
                </div>
            </div>
        </div>

        <!-- Backup Settings -->
        <div class=""col-lg-6"">
            <div class=""card shadow-none border h-100"">
                <div class=""card-header bg-secondary-subtle"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-database me-2""></i>Backup Configuration
                    </h5>
                </div>
                <div class=""card-body"">
                    <dl class=""row mb-0"">
                        <dt class=""col-sm-6"">Automatic Backups:</dt>
                        <dd class=""col-sm-6"">
                            <span");
            BeginWriteAttribute("class", " class=\"", 21187, "\"", 21264, 2);
            WriteAttributeValue("", 21195, "badge", 21195, 5, true);
#nullable restore
#line 409 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 21200, Model.EnableAutomaticBackups ? "bg-success" : "bg-secondary", 21201, 63, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\n                                <i");
            BeginWriteAttribute("class", " class=\"", 21301, "\"", 21389, 3);
            WriteAttributeValue("", 21309, "fas", 21309, 3, true);
#nullable restore
#line 410 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
WriteAttributeValue(" ", 21312, Model.EnableAutomaticBackups ? "fa-check-circle" : "fa-times-circle", 21313, 71, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue(" ", 21384, "me-1", 21385, 5, true);
            EndWriteAttribute();
            WriteLiteral("></i>\n                                ");
#nullable restore
#line 411 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           Write(Model.EnableAutomaticBackups ? "Enabled" : "Disabled");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </span>
                        </dd>

                        <dt class=""col-sm-6"">Backup Frequency:</dt>
                        <dd class=""col-sm-6"">
                            <span class=""badge bg-info"">");
#nullable restore
#line 415 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                  Write(Model.BackupFrequency ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</span>
                        </dd>

                        <dt class=""col-sm-6"">Backup Time:</dt>
                        <dd class=""col-sm-6"">
                            <i class=""fas fa-clock me-1""></i>");
#nullable restore
#line 419 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                          // BackupTime is text printed as stored, with no
                                                          // parsing or time formatting.
                                                          Write(Model.BackupTime ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                        </dd>

                        <dt class=""col-sm-6"">Retention Period:</dt>
                        <dd class=""col-sm-6"">");
#nullable restore
#line 422 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                        // The number of days backups are kept. It is independent
                                        // of DataRetentionDays in the security card.
                                        Write(Model.BackupRetentionDays);

#line default
#line hidden
#nullable disable
            WriteLiteral(" days</dd>\n\n                        <dt class=\"col-sm-6\">Backup Location:</dt>\n                        <dd class=\"col-sm-6\">\n                            <code>");
#nullable restore
#line 425 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                             Write(Model.BackupLocation ?? "N/A");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</code>
                        </dd>
                    </dl>
                </div>
            </div>
        </div>

        <!-- Status & Audit -->
        <div class=""col-lg-12"">
            <div class=""card shadow-none border"">
                <div class=""card-header bg-dark text-white"">
                    <h5 class=""mb-0"">
                        <i class=""fas fa-info-circle me-2""></i>Status & Audit Information
                    </h5>
                </div>
                <div class=""card-body"">
                    <div class=""row"">
                        <div class=""col-md-3"">
                            <dt>Status:</dt>
                            <dd>
");
#nullable restore
#line 444 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                 // The Active and Inactive badges both carry the larger fs-6 size,
                                 // so the status stands out from the other badges.
                                 if (Model.IsActive)
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                                    <span class=""badge bg-success fs-6"">
                                        <i class=""fas fa-check-circle me-1""></i>Active
                                    </span>
");
#nullable restore
#line 449 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                }
                                else
                                {

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                                    <span class=""badge bg-secondary fs-6"">
                                        <i class=""fas fa-times-circle me-1""></i>Inactive
                                    </span>
");
#nullable restore
#line 454 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                            </dd>
                        </div>
                        <div class=""col-md-3"">
                            <dt>Created At:</dt>
                            <dd>
                                <i class=""fas fa-calendar-plus me-1 text-primary""></i>
                                ");
#nullable restore
#line 460 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           // ToString(string) with this pattern gives an abbreviated month name
                           // from the current culture, a two-digit day, a four-digit year and
                           // 24-hour time. No zone or offset is printed, so the value appears in
                           // whatever zone it was stored.
                           Write(Model.CreatedAt.ToString("MMM dd, yyyy HH:mm"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </dd>
                        </div>
                        <div class=""col-md-3"">
                            <dt>Last Updated:</dt>
                            <dd>
                                <i class=""fas fa-calendar-check me-1 text-success""></i>
                                ");
#nullable restore
#line 467 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                           // Uses the same pattern as CreatedAt so both audit columns read alike.
                           // Change the two together.
                           Write(Model.UpdatedAt.ToString("MMM dd, yyyy HH:mm"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                            </dd>
                        </div>
                        <div class=""col-md-3"">
                            <dt>Configuration ID:</dt>
                            <dd>
                                <small class=""text-muted font-monospace"">");
#nullable restore
#line 473 "D:\Blockchain-Decentralized-Certification-Validation-System\web\Views\AdminDashboard\SettingsDetails.cshtml"
                                                                    // This is the same Id that forms the Edit link's
                                                                    // route value. It is shown so the record can be
                                                                    // matched with that URL.
                                                                    Write(Model.Id);

#line default
#line hidden
#nullable disable
            // The style block sits inline in the body, but its rules apply to the whole document.
            // The dt, dd and .badge rules also restyle matching elements in the layout, and
            // .color-swatch sizes the colour rows above.
            WriteLiteral(@"</small>
                            </dd>
                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
</div>

<style>
.color-swatch {
    display: inline-block;
    width: 24px;
    height: 24px;
    border-radius: 4px;
    border: 2px solid #dee2e6;
    vertical-align: middle;
}

.card-header {
    font-weight: 600;
}

dl dt {
    font-weight: 600;
    color: #6c757d;
    margin-bottom: 0.5rem;
}

dl dd {
    margin-bottom: 1rem;
}

.badge {
    font-size: 0.875rem;
}
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled by the view activator before ExecuteAsync runs. The private setters keep them
        /// fixed for the render.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to Models.Settings to match the page model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Models.Settings> Html { get; private set; }
    }
}
#pragma warning restore 1591

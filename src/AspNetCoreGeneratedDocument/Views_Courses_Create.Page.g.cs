#pragma warning disable 1591
#pragma warning disable 1998
#nullable disable
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Courses_Create), @"mvc.1.0.view", @"/Views/Courses/Create.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Html;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.TagHelpers;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Razor.TagHelpers;
    using global::Models;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Courses/Create.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed partial class Views_Courses_Create
    {
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("asp-action", "Create", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("class", new HtmlString("alert alert-danger"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_2 = new TagHelperAttribute("class", new HtmlString("form-label"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_3 = new TagHelperAttribute("class", new HtmlString("form-control"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_4 = new TagHelperAttribute("class", new HtmlString("form-select"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_5 = new TagHelperAttribute("value", "", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_6 = new TagHelperAttribute("class", new HtmlString("text-danger"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_7 = new TagHelperAttribute("rows", new HtmlString("2"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_8 = new TagHelperAttribute("rows", new HtmlString("5"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_9 = new TagHelperAttribute("rows", new HtmlString("3"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_10 = new TagHelperAttribute("type", "number", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_11 = new TagHelperAttribute("min", new HtmlString("1"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_12 = new TagHelperAttribute("step", new HtmlString("0.5"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_13 = new TagHelperAttribute("type", "date", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_14 = new TagHelperAttribute("type", "url", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_15 = new TagHelperAttribute("placeholder", new HtmlString("https://"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_16 = new TagHelperAttribute("class", new HtmlString("form-check-input"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_17 = new TagHelperAttribute("type", "checkbox", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_18 = new TagHelperAttribute("class", new HtmlString("form-check-label"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_19 = new TagHelperAttribute("asp-action", "Index", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_20 = new TagHelperAttribute("class", new HtmlString("btn btn-secondary"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_21 = new TagHelperAttribute("value", "Beginner", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_22 = new TagHelperAttribute("value", "Intermediate", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_23 = new TagHelperAttribute("value", "Advanced", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_24 = new TagHelperAttribute("value", "AllLevels", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_25 = new TagHelperAttribute("value", "Open", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_26 = new TagHelperAttribute("value", "ApprovalRequired", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_27 = new TagHelperAttribute("value", "InvitationOnly", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_47 = new TagHelperAttribute("value", "Draft", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_48 = new TagHelperAttribute("value", "UnderReview", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_49 = new TagHelperAttribute("value", "Published", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_50 = new TagHelperAttribute("value", "Archived", HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The categories offered by the Category select, each posted as its own text.
        /// </summary>
        private static readonly string[] __categories = { "Computer Science", "Mathematics", "Science", "Business", "Languages", "Arts", "Other" };
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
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
        private FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private ValidationSummaryTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper;
        private LabelTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper;
        private InputTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper;
        private TextAreaTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper;
        private SelectTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper;
        private OptionTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper;
        private ValidationMessageTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper;
        private AnchorTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper;

        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Create Course";
            // The scope's lists come from what CoursesController.Create puts in ViewBag.
            var __scope = new RenderScope
            {
                Page = this,
                systems = (List<ClientInformation>)ViewBag.Systems,
                instructors = (List<Instructor>)ViewBag.Instructors,
                users = (Dictionary<Guid, User>)ViewBag.Users,
                profiles = (Dictionary<Guid, UserProfile>)ViewBag.Profiles
            };
            WriteLiteral("\n<div class=\"card shadow-sm\">\n    <div class=\"card-header\"><h1 class=\"h4 mb-0\"><i class=\"fas fa-plus-circle me-2\"></i>Create Course</h1></div>\n    <div class=\"card-body\">\n        ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", TagMode.StartTagAndEndTag, "f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e150212", __scope.RenderFormContentAsync);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n    </div>\n</div>\n");
        }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::Models.Course> Html { get; private set; }

        private sealed partial class RenderScope
        {
            private int __uniqueId;

            /// <summary>
            /// The form body: one field per course property, in the order of the captions.
            /// </summary>
            internal async Task RenderFormContentAsync()
            {
                Page.WriteLiteral("\n            ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("div", TagMode.StartTagAndEndTag, NextId(), NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper = Page.CreateTagHelper<ValidationSummaryTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary = ValidationSummary.ModelOnly;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-summary", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
                await RunTagHelperAsync();
                Page.WriteLiteral("\n            <div class=\"row\">");

                await FieldAsync("col-md-6", m => m.ClientInformationId, TargetSystemLabelContent, () => SelectAsync(m => m.ClientInformationId, async() => {
                    await RenderOptionAsync(NextId(), SystemPlaceholderOptionContent, __tagHelperAttribute_5);
                    foreach (var system in systems)
                    {
                        await ValueOptionAsync(system.Id.ToString(), system.Name);
                    }
                }));
                await FieldAsync("col-md-6", m => m.Title, CourseTitleLabelContent, () => InputAsync(m => m.Title, null));
                await FieldAsync("col-md-6", m => m.ShortDescription, ShortDescriptionLabelContent, () => TextAreaAsync(m => m.ShortDescription, __tagHelperAttribute_7));
                await FieldAsync("col-md-6", m => m.Subtitle, SubtitleLabelContent, () => InputAsync(m => m.Subtitle, null));
                await FieldAsync("col-12", m => m.Description, FullDescriptionLabelContent, () => TextAreaAsync(m => m.Description, __tagHelperAttribute_8));
                await FieldAsync("col-md-6", m => m.InstructorId, InstructorLabelContent, () => SelectAsync(m => m.InstructorId, async() => {
                    await RenderOptionAsync(NextId(), InstructorPlaceholderOptionContent, __tagHelperAttribute_5);
                    await InstructorOptionsAsync();
                }));
                await FieldAsync("col-md-6", m => m.ProgramDesignerId, ProgramDesignerLabelContent, () => SelectAsync(m => m.ProgramDesignerId, async() => {
                    await RenderOptionAsync(NextId(), ProgramDesignerPlaceholderOptionContent, __tagHelperAttribute_5);
                    await InstructorOptionsAsync();
                }));
                await FieldAsync("col-md-4", m => m.Level, LevelLabelContent, () => SelectAsync(m => m.Level, async() => {
                    await RenderOptionAsync(NextId(), LevelPlaceholderOptionContent, __tagHelperAttribute_5);
                    await RenderOptionAsync(NextId(), BeginnerOptionContent, __tagHelperAttribute_21);
                    await RenderOptionAsync(NextId(), IntermediateOptionContent, __tagHelperAttribute_22);
                    await RenderOptionAsync(NextId(), AdvancedOptionContent, __tagHelperAttribute_23);
                    await RenderOptionAsync(NextId(), AllLevelsOptionContent, __tagHelperAttribute_24);
                }));
                await FieldAsync("col-md-4", m => m.Language, LanguageLabelContent, () => InputAsync(m => m.Language, null));
                await FieldAsync("col-md-4", m => m.Category, CategoryLabelContent, () => SelectAsync(m => m.Category, async() => {
                    await RenderOptionAsync(NextId(), CategoryPlaceholderOptionContent, __tagHelperAttribute_5);
                    foreach (var category in __categories)
                    {
                        await ValueOptionAsync(category, category);
                    }
                }));
                await FieldAsync("col-md-4", m => m.EnrollmentType, EnrollmentTypeLabelContent, () => SelectAsync(m => m.EnrollmentType, async() => {
                    await RenderOptionAsync(NextId(), OpenEnrollmentOptionContent, __tagHelperAttribute_25);
                    await RenderOptionAsync(NextId(), ApprovalEnrollmentOptionContent, __tagHelperAttribute_26);
                    await RenderOptionAsync(NextId(), InviteEnrollmentOptionContent, __tagHelperAttribute_27);
                }));
                await FieldAsync("col-md-4", m => m.MaxStudents, MaxStudentsLabelContent, () => InputAsync(m => m.MaxStudents, __tagHelperAttribute_10, __tagHelperAttribute_11));
                await FieldAsync("col-md-4", m => m.EstimatedDurationHours, EstimatedDurationLabelContent, () => InputAsync(m => m.EstimatedDurationHours, __tagHelperAttribute_10, __tagHelperAttribute_12));
                await FieldAsync("col-md-4", m => m.EffortPerWeekHours, EffortPerWeekLabelContent, () => InputAsync(m => m.EffortPerWeekHours, __tagHelperAttribute_10, __tagHelperAttribute_12));
                await FieldAsync("col-md-4", m => m.StartDate, StartDateLabelContent, () => InputAsync(m => m.StartDate, __tagHelperAttribute_13));
                await FieldAsync("col-md-4", m => m.EndDate, EndDateLabelContent, () => InputAsync(m => m.EndDate, __tagHelperAttribute_13));
                await FieldAsync("col-md-4", m => m.EnrollmentDeadline, EnrollmentDeadlineLabelContent, () => InputAsync(m => m.EnrollmentDeadline, __tagHelperAttribute_13));
                await FieldAsync("col-md-6", m => m.Prerequisites, PrerequisitesLabelContent, () => TextAreaAsync(m => m.Prerequisites, __tagHelperAttribute_9));
                await FieldAsync("col-md-6", m => m.RequiredSkills, RequiredSkillsLabelContent, () => TextAreaAsync(m => m.RequiredSkills, __tagHelperAttribute_9));
                await FieldAsync("col-md-6", m => m.ThumbnailUrl, ThumbnailUrlLabelContent, () => InputAsync(m => m.ThumbnailUrl, __tagHelperAttribute_14, __tagHelperAttribute_15));
                await FieldAsync("col-md-6", m => m.PromoVideoUrl, PromoVideoUrlLabelContent, () => InputAsync(m => m.PromoVideoUrl, __tagHelperAttribute_14, __tagHelperAttribute_15));
                await FieldAsync("col-md-4", m => m.LearningOutcomes, LearningOutcomesLabelContent, () => TextAreaAsync(m => m.LearningOutcomes, __tagHelperAttribute_9));
                await FieldAsync("col-md-4", m => m.TargetAudience, TargetAudienceLabelContent, () => TextAreaAsync(m => m.TargetAudience, __tagHelperAttribute_9));
                await FieldAsync("col-md-4", m => m.Requirements, RequirementsLabelContent, () => TextAreaAsync(m => m.Requirements, __tagHelperAttribute_9));
                await CheckBoxAsync(m => m.OfferCertificate, CertificateLabelContent);
                await FieldAsync("col-md-6", m => m.CertificateTemplateUrl, CertificateTemplateUrlLabelContent, () => InputAsync(m => m.CertificateTemplateUrl, __tagHelperAttribute_14, __tagHelperAttribute_15));
                await FieldAsync("col-md-6", m => m.Status, StatusLabelContent, () => SelectAsync(m => m.Status, StatusSelectContent));
                await CheckBoxAsync(m => m.IsFeatured, FeaturedLabelContent);
                await CheckBoxAsync(m => m.IsPublic, PublicLabelContent);
                await CheckBoxAsync(m => m.IsActive, ActiveLabelContent);
                Page.WriteLiteral("\n            </div>\n            <div class=\"d-flex justify-content-between\">\n                ");

                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, NextId(), CancelLinkContent);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = Page.CreateTagHelper<AnchorTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_19.Value;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_19);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_20);
                await RunTagHelperAsync();
                Page.WriteLiteral("\n                <button type=\"submit\" class=\"btn btn-primary\"><i class=\"fas fa-save me-1\"></i>Create Course</button>\n            </div>\n        ");
            }

            private string NextId() => "f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e" + (300000 + ++__uniqueId);

            private static Task NoContentAsync() => Task.CompletedTask;

            private ModelExpression ModelFor<TValue>(Expression<Func<Course, TValue>> expression)
            {
                return Page.ModelExpressionProvider.CreateModelExpression(Page.ViewData, expression);
            }

            private async Task RunTagHelperAsync()
            {
                await Page.__tagHelperRunner.RunAsync(Page.__tagHelperExecutionContext);
                if (!Page.__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await Page.__tagHelperExecutionContext.SetOutputContentAsync();
                }
                Page.Write(Page.__tagHelperExecutionContext.Output);
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.End();
            }

            /// <summary>
            /// A column with the label, the control and the field's validation message.
            /// </summary>
            private async Task FieldAsync<TValue>(string column, Expression<Func<Course, TValue>> expression, Func<Task> labelContent, Func<Task> control)
            {
                Page.WriteLiteral("\n                <div class=\"" + column + " mb-3\">\n                    ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("label", TagMode.StartTagAndEndTag, NextId(), labelContent);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper = Page.CreateTagHelper<LabelTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
                await RunTagHelperAsync();
                Page.WriteLiteral("\n                    ");
                await control();
                Page.WriteLiteral("\n                    ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("span", TagMode.StartTagAndEndTag, NextId(), NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper = Page.CreateTagHelper<ValidationMessageTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_6);
                await RunTagHelperAsync();
                Page.WriteLiteral("\n                </div>");
            }

            /// <summary>
            /// An input bound to the property; a null type lets the helper infer it from the property.
            /// </summary>
            private async Task InputAsync<TValue>(Expression<Func<Course, TValue>> expression, TagHelperAttribute typeAttribute, params TagHelperAttribute[] attributes)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("input", TagMode.SelfClosing, NextId(), NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper = Page.CreateTagHelper<InputTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(typeAttribute == __tagHelperAttribute_17 ? __tagHelperAttribute_16 : __tagHelperAttribute_3);
                if (typeAttribute != null)
                {
                    Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.InputTypeName = (string)typeAttribute.Value;
                    Page.__tagHelperExecutionContext.AddTagHelperAttribute(typeAttribute);
                }
                foreach (var attribute in attributes)
                {
                    Page.__tagHelperExecutionContext.AddHtmlAttribute(attribute);
                }
                await RunTagHelperAsync();
            }

            private async Task TextAreaAsync(Expression<Func<Course, string>> expression, TagHelperAttribute rows)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("textarea", TagMode.StartTagAndEndTag, NextId(), NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper = Page.CreateTagHelper<TextAreaTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_3);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(rows);
                await RunTagHelperAsync();
            }

            private async Task SelectAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> options)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("select", TagMode.StartTagAndEndTag, NextId(), options);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper = Page.CreateTagHelper<SelectTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_4);
                await RunTagHelperAsync();
            }

            /// <summary>
            /// A switch: the checkbox, then its label.
            /// </summary>
            private async Task CheckBoxAsync(Expression<Func<Course, bool>> expression, Func<Task> labelContent)
            {
                Page.WriteLiteral("\n                <div class=\"col-md-3 mb-3\"><div class=\"form-check form-switch\">\n                    ");
                await InputAsync(expression, __tagHelperAttribute_17);
                Page.WriteLiteral("\n                    ");
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("label", TagMode.StartTagAndEndTag, NextId(), labelContent);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper = Page.CreateTagHelper<LabelTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                Page.__tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_18);
                await RunTagHelperAsync();
                Page.WriteLiteral("\n                </div></div>");
            }

            /// <summary>
            /// An option whose value and text come from the data at render time.
            /// </summary>
            private async Task ValueOptionAsync(string value, string text)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, NextId(), async() => {
                    Page.Write(text);
                });
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = Page.CreateTagHelper<OptionTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
                Page.BeginWriteTagHelperAttribute();
                Page.Write(value);
                Page.__tagHelperStringValueBuffer = Page.EndWriteTagHelperAttribute();
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = Page.__tagHelperStringValueBuffer;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("value", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value, HtmlAttributeValueStyle.DoubleQuotes);
                await RunTagHelperAsync();
            }

            /// <summary>
            /// One option per instructor, named from the instructor's profile, else the user name.
            /// </summary>
            private async Task InstructorOptionsAsync()
            {
                foreach (var instructor in instructors)
                {
                    var name = profiles.TryGetValue(instructor.UserId, out var profile) ? $"{profile.FirstName} {profile.LastName}"
                        : users.TryGetValue(instructor.UserId, out var user) ? user.UserName : instructor.Id.ToString();
                    await ValueOptionAsync(instructor.Id.ToString(), name);
                }
            }
        }
    }
}
#pragma warning restore 1998
#pragma warning restore 1591

#pragma warning disable 1591
#pragma warning disable 1998
#nullable disable
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Courses_Edit), @"mvc.1.0.view", @"/Views/Courses/Edit.cshtml")]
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

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Courses/Edit.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed partial class Views_Courses_Edit
    {
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("asp-action", "Edit", HtmlAttributeValueStyle.DoubleQuotes);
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
        private static readonly TagHelperAttribute __tagHelperAttribute_28 = new TagHelperAttribute("value", "Draft", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_29 = new TagHelperAttribute("value", "UnderReview", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_30 = new TagHelperAttribute("value", "Published", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_31 = new TagHelperAttribute("value", "Archived", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_32 = new TagHelperAttribute("type", "hidden", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_33 = new TagHelperAttribute("name", "_PageHeader", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_34 = new TagHelperAttribute("asp-action", "Details", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_35 = new TagHelperAttribute("class", new HtmlString("btn btn-outline-info"), HtmlAttributeValueStyle.DoubleQuotes);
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
        private PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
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
        private EmptyBodies __emptyBodies;
        private RenderScope __scope;
        private int __uniqueId;

        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Edit Course";
            // EmptyBodies holds the empty bodies of the body-less tags; RenderScope the captions, with
            // the lists that CoursesController.Edit puts in ViewBag.
            __emptyBodies = new EmptyBodies();
            __scope = new RenderScope
            {
                page = this,
                instructors = (List<Instructor>)ViewBag.Instructors,
                users = (Dictionary<Guid, User>)ViewBag.Users,
                profiles = (Dictionary<Guid, UserProfile>)ViewBag.Profiles
            };
            WriteLiteral("\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", TagMode.SelfClosing, NextId(), __emptyBodies.EmptyBody01);
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_33.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_33);
            await RunTagHelperAsync();
            WriteLiteral("\n<div class=\"card shadow-sm\">\n    <div class=\"card-body\">\n        ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", TagMode.StartTagAndEndTag, NextId(), RenderFormContentAsync);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Action = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await RunTagHelperAsync();
            WriteLiteral("\n    </div>\n</div>\n");
        }

        /// <summary>
        /// The form body: the hidden ids and the kept counters, then one field per course property.
        /// </summary>
        private async Task RenderFormContentAsync()
        {
            WriteLiteral("\n            ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("div", TagMode.StartTagAndEndTag, NextId(), __emptyBodies.EmptyBody02);
            __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper = CreateTagHelper<ValidationSummaryTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary = ValidationSummary.ModelOnly;
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-summary", __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary, HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            await RunTagHelperAsync();
            WriteLiteral("\n            ");
            await HiddenAsync(m => m.Id, __emptyBodies.EmptyBody03);
            await HiddenAsync(m => m.ClientInformationId, __emptyBodies.EmptyBody04);
            await HiddenAsync(m => m.CreatedAt, __emptyBodies.EmptyBody05);
            await HiddenAsync(m => m.CurrentEnrollments, __emptyBodies.EmptyBody06);
            await HiddenAsync(m => m.AutoEnrollmentApproval, __emptyBodies.EmptyBody07);
            WriteLiteral("\n            <div class=\"row\">");

            await FieldAsync("col-md-6", m => m.Title, __scope.WriteCourseTitleLabel, () => InputAsync(m => m.Title, __emptyBodies.EmptyBody08, null), __emptyBodies.EmptyBody09);
            await FieldAsync("col-md-6", m => m.ShortDescription, __scope.WriteShortDescriptionLabel, () => TextAreaAsync(m => m.ShortDescription, __emptyBodies.EmptyBody10, __tagHelperAttribute_7), __emptyBodies.EmptyBody11);
            await FieldAsync("col-md-6", m => m.Subtitle, __scope.WriteSubtitleLabel, () => InputAsync(m => m.Subtitle, __emptyBodies.EmptyBody12, null), __emptyBodies.EmptyBody13);
            await FieldAsync("col-md-6", m => m.Description, __scope.WriteFullDescriptionLabel, () => TextAreaAsync(m => m.Description, __emptyBodies.EmptyBody14, __tagHelperAttribute_8), __emptyBodies.EmptyBody15);
            await FieldAsync("col-md-6", m => m.InstructorId, __scope.WriteInstructorLabel, () => SelectAsync(m => m.InstructorId, async() => {
                await OptionAsync(__scope.WriteSelectInstructorOption, __tagHelperAttribute_5);
                await InstructorOptionsAsync();
            }), __emptyBodies.EmptyBody16);
            await FieldAsync("col-md-6", m => m.ProgramDesignerId, __scope.WriteProgramDesignerLabel, () => SelectAsync(m => m.ProgramDesignerId, async() => {
                await OptionAsync(__scope.WriteSelectProgramDesignerOption, __tagHelperAttribute_5);
                await InstructorOptionsAsync();
            }), __emptyBodies.EmptyBody17);
            await FieldAsync("col-md-4", m => m.Level, __scope.WriteLevelLabel, () => SelectAsync(m => m.Level, async() => {
                await OptionAsync(__scope.WriteSelectLevelOption, __tagHelperAttribute_5);
                await OptionAsync(__scope.WriteBeginnerOption, __tagHelperAttribute_21);
                await OptionAsync(__scope.WriteIntermediateOption, __tagHelperAttribute_22);
                await OptionAsync(__scope.WriteAdvancedOption, __tagHelperAttribute_23);
                await OptionAsync(__scope.WriteAllLevelsOption, __tagHelperAttribute_24);
            }), __emptyBodies.EmptyBody18);
            await FieldAsync("col-md-4", m => m.Language, __scope.WriteLanguageLabel, () => InputAsync(m => m.Language, __emptyBodies.EmptyBody19, null), __emptyBodies.EmptyBody20);
            await FieldAsync("col-md-4", m => m.Category, __scope.WriteCategoryLabel, () => SelectAsync(m => m.Category, async() => {
                await OptionAsync(__scope.WriteSelectCategoryOption, __tagHelperAttribute_5);
                foreach (var category in __categories)
                {
                    await ValueOptionAsync(category, category);
                }
            }), __emptyBodies.EmptyBody21);
            await FieldAsync("col-md-4", m => m.EnrollmentType, __scope.WriteEnrollmentTypeLabel, () => SelectAsync(m => m.EnrollmentType, async() => {
                await OptionAsync(__scope.WriteOpenEnrollmentOption, __tagHelperAttribute_25);
                await OptionAsync(__scope.WriteApprovalRequiredOption, __tagHelperAttribute_26);
                await OptionAsync(__scope.WriteInvitationOnlyOption, __tagHelperAttribute_27);
            }), __emptyBodies.EmptyBody22);
            await FieldAsync("col-md-4", m => m.MaxStudents, __scope.WriteMaxStudentsLabel, () => InputAsync(m => m.MaxStudents, __emptyBodies.EmptyBody23, __tagHelperAttribute_10, __tagHelperAttribute_11), __emptyBodies.EmptyBody24);
            await FieldAsync("col-md-4", m => m.EstimatedDurationHours, __scope.WriteEstimatedDurationLabel, () => InputAsync(m => m.EstimatedDurationHours, __emptyBodies.EmptyBody25, __tagHelperAttribute_10, __tagHelperAttribute_12), __emptyBodies.EmptyBody26);
            await FieldAsync("col-md-4", m => m.EffortPerWeekHours, __scope.WriteEffortPerWeekLabel, () => InputAsync(m => m.EffortPerWeekHours, __emptyBodies.EmptyBody27, __tagHelperAttribute_10, __tagHelperAttribute_12), __emptyBodies.EmptyBody28);
            await FieldAsync("col-md-4", m => m.StartDate, __scope.WriteStartDateLabel, () => InputAsync(m => m.StartDate, __emptyBodies.EmptyBody29, __tagHelperAttribute_13), __emptyBodies.EmptyBody30);
            await FieldAsync("col-md-4", m => m.EndDate, __scope.WriteEndDateLabel, () => InputAsync(m => m.EndDate, __emptyBodies.EmptyBody31, __tagHelperAttribute_13), __emptyBodies.EmptyBody32);
            await FieldAsync("col-md-4", m => m.EnrollmentDeadline, __scope.WriteEnrollmentDeadlineLabel, () => InputAsync(m => m.EnrollmentDeadline, __emptyBodies.EmptyBody33, __tagHelperAttribute_13), __emptyBodies.EmptyBody34);
            await FieldAsync("col-md-6", m => m.Prerequisites, __scope.WritePrerequisitesLabel, () => TextAreaAsync(m => m.Prerequisites, __emptyBodies.EmptyBody35, __tagHelperAttribute_9), __emptyBodies.EmptyBody36);
            await FieldAsync("col-md-6", m => m.RequiredSkills, __scope.WriteRequiredSkillsLabel, () => TextAreaAsync(m => m.RequiredSkills, __emptyBodies.EmptyBody37, __tagHelperAttribute_9), __emptyBodies.EmptyBody38);
            await FieldAsync("col-md-6", m => m.ThumbnailUrl, __scope.WriteThumbnailUrlLabel, () => InputAsync(m => m.ThumbnailUrl, __emptyBodies.EmptyBody39, __tagHelperAttribute_14, __tagHelperAttribute_15), __emptyBodies.EmptyBody40);
            await FieldAsync("col-md-6", m => m.PromoVideoUrl, __scope.WritePromoVideoUrlLabel, () => InputAsync(m => m.PromoVideoUrl, __emptyBodies.EmptyBody41, __tagHelperAttribute_14, __tagHelperAttribute_15), __emptyBodies.EmptyBody42);
            await FieldAsync("col-md-4", m => m.LearningOutcomes, __scope.WriteLearningOutcomesLabel, () => TextAreaAsync(m => m.LearningOutcomes, __emptyBodies.EmptyBody43, __tagHelperAttribute_9), __emptyBodies.EmptyBody44);
            await FieldAsync("col-md-4", m => m.TargetAudience, __scope.WriteTargetAudienceLabel, () => TextAreaAsync(m => m.TargetAudience, __emptyBodies.EmptyBody45, __tagHelperAttribute_9), __emptyBodies.EmptyBody46);
            await FieldAsync("col-md-4", m => m.Requirements, __scope.WriteCourseRequirementsLabel, () => TextAreaAsync(m => m.Requirements, __emptyBodies.EmptyBody47, __tagHelperAttribute_9), __emptyBodies.EmptyBody48);
            await CheckBoxAsync(m => m.OfferCertificate, __scope.WriteOfferCertificateLabel, __emptyBodies.EmptyBody49, __emptyBodies.EmptyBody50);
            await FieldAsync("col-md-6", m => m.CertificateTemplateUrl, __scope.WriteCertificateTemplateUrlLabel, () => InputAsync(m => m.CertificateTemplateUrl, __emptyBodies.EmptyBody51, __tagHelperAttribute_14, __tagHelperAttribute_15), __emptyBodies.EmptyBody52);
            await FieldAsync("col-md-6", m => m.Status, __scope.WriteStatusLabel, () => SelectAsync(m => m.Status, async() => {
                await OptionAsync(__scope.WriteDraftOption, __tagHelperAttribute_28);
                await OptionAsync(__scope.WriteUnderReviewOption, __tagHelperAttribute_29);
                await OptionAsync(__scope.WritePublishedOption, __tagHelperAttribute_30);
                await OptionAsync(__scope.WriteArchivedOption, __tagHelperAttribute_31);
            }), __emptyBodies.EmptyBody53);
            await CheckBoxAsync(m => m.IsFeatured, __scope.WriteFeaturedCourseLabel, __emptyBodies.EmptyBody54, __emptyBodies.EmptyBody55);
            await CheckBoxAsync(m => m.IsPublic, __scope.WritePublicCourseLabel, __emptyBodies.EmptyBody56, __emptyBodies.EmptyBody57);
            await CheckBoxAsync(m => m.IsActive, __scope.WriteActiveLabel, __emptyBodies.EmptyBody58, __emptyBodies.EmptyBody59);
            WriteLiteral("\n            </div>\n            <div class=\"d-flex justify-content-between\">\n                <div>\n                    ");

            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, NextId(), __scope.WriteCancelLinkContent);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<AnchorTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_19.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_19);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_20);
            await RunTagHelperAsync();
            WriteLiteral("\n                    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, NextId(), __scope.WriteViewDetailsLinkContent);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<AnchorTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_34.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_34);
            if (__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues == null)
            {
                throw new InvalidOperationException(InvalidTagHelperIndexerAssignment("asp-route-id", "Microsoft.AspNetCore.Mvc.TagHelpers.AnchorTagHelper", "RouteValues"));
            }
            BeginWriteTagHelperAttribute();
            Write(Model.Id);
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues["id"] = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-route-id", __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.RouteValues["id"], HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_35);
            await RunTagHelperAsync();
            WriteLiteral("\n                </div>\n                <button type=\"submit\" class=\"btn btn-warning\"><i class=\"fas fa-save me-1\"></i>Save Changes</button>\n            </div>\n        ");
        }

        private string NextId() => "9b1c5e0d27a4f3866e1d2c7b40a9f5e3d8c61b2a7f04e9d35c8b1a6f2e7d0c4b" + (500000 + ++__uniqueId);

        private ModelExpression ModelFor<TValue>(Expression<Func<Course, TValue>> expression)
        {
            return ModelExpressionProvider.CreateModelExpression(ViewData, expression);
        }

        private async Task RunTagHelperAsync()
        {
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
        }

        /// <summary>
        /// A column with the label, the control and the field's validation message.
        /// </summary>
        private async Task FieldAsync<TValue>(string column, Expression<Func<Course, TValue>> expression, Func<Task> labelContent, Func<Task> control, Func<Task> validationBody)
        {
            WriteLiteral("\n                <div class=\"" + column + " mb-3\">\n                    ");
            await LabelAsync(expression, labelContent, __tagHelperAttribute_2);
            WriteLiteral("\n                    ");
            await control();
            WriteLiteral("\n                    ");
            await ValidationMessageAsync(expression, validationBody);
            WriteLiteral("\n                </div>");
        }

        private async Task LabelAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> content, TagHelperAttribute cssClass)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("label", TagMode.StartTagAndEndTag, NextId(), content);
            __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper = CreateTagHelper<LabelTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For = ModelFor(expression);
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-for", __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(cssClass);
            await RunTagHelperAsync();
        }

        private async Task ValidationMessageAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> body)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("span", TagMode.StartTagAndEndTag, NextId(), body);
            __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper = CreateTagHelper<ValidationMessageTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For = ModelFor(expression);
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-for", __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_6);
            await RunTagHelperAsync();
        }

        private async Task HiddenAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> body)
        {
            await InputAsync(expression, body, __tagHelperAttribute_32);
            WriteLiteral("\n            ");
        }

        /// <summary>
        /// An input bound to the property; a null type lets the helper infer it from the property.
        /// </summary>
        private async Task InputAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> body, TagHelperAttribute typeAttribute, params TagHelperAttribute[] attributes)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("input", TagMode.SelfClosing, NextId(), body);
            __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper = CreateTagHelper<InputTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For = ModelFor(expression);
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-for", __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            if (typeAttribute != __tagHelperAttribute_32)
            {
                __tagHelperExecutionContext.AddHtmlAttribute(typeAttribute == __tagHelperAttribute_17 ? __tagHelperAttribute_16 : __tagHelperAttribute_3);
            }
            if (typeAttribute != null)
            {
                __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.InputTypeName = (string)typeAttribute.Value;
                __tagHelperExecutionContext.AddTagHelperAttribute(typeAttribute);
            }
            foreach (var attribute in attributes)
            {
                __tagHelperExecutionContext.AddHtmlAttribute(attribute);
            }
            await RunTagHelperAsync();
        }

        private async Task TextAreaAsync(Expression<Func<Course, string>> expression, Func<Task> body, TagHelperAttribute rows)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("textarea", TagMode.StartTagAndEndTag, NextId(), body);
            __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper = CreateTagHelper<TextAreaTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For = ModelFor(expression);
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-for", __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_3);
            __tagHelperExecutionContext.AddHtmlAttribute(rows);
            await RunTagHelperAsync();
        }

        private async Task SelectAsync<TValue>(Expression<Func<Course, TValue>> expression, Func<Task> options)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("select", TagMode.StartTagAndEndTag, NextId(), options);
            __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper = CreateTagHelper<SelectTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For = ModelFor(expression);
            __tagHelperExecutionContext.AddTagHelperAttribute("asp-for", __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_4);
            await RunTagHelperAsync();
        }

        /// <summary>
        /// A switch: the checkbox, its label and its validation message.
        /// </summary>
        private async Task CheckBoxAsync(Expression<Func<Course, bool>> expression, Func<Task> labelContent, Func<Task> inputBody, Func<Task> validationBody)
        {
            WriteLiteral("\n                <div class=\"col-md-3 mb-3\"><div class=\"form-check form-switch\">\n                    ");
            await InputAsync(expression, inputBody, __tagHelperAttribute_17);
            WriteLiteral("\n                    ");
            await LabelAsync(expression, labelContent, __tagHelperAttribute_18);
            WriteLiteral("\n                    ");
            await ValidationMessageAsync(expression, validationBody);
            WriteLiteral("\n                </div></div>");
        }

        /// <summary>
        /// An option whose value is a fixed attribute; the select helper marks it selected when
        /// the value matches the model's.
        /// </summary>
        private async Task OptionAsync(Func<Task> content, TagHelperAttribute valueAttribute)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, NextId(), content);
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = CreateTagHelper<OptionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = (string)valueAttribute.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(valueAttribute);
            await RunTagHelperAsync();
        }

        /// <summary>
        /// An option whose value and text come from the data at render time.
        /// </summary>
        private async Task ValueOptionAsync(string value, string text)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, NextId(), async() => {
                Write(text);
            });
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = CreateTagHelper<OptionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
            BeginWriteTagHelperAttribute();
            Write(value);
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("value", __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value, HtmlAttributeValueStyle.DoubleQuotes);
            await RunTagHelperAsync();
        }

        /// <summary>
        /// One option per instructor, named from the instructor's profile, else the user name.
        /// </summary>
        private async Task InstructorOptionsAsync()
        {
            foreach (var instructor in __scope.instructors)
            {
                var name = __scope.profiles.TryGetValue(instructor.UserId, out var profile) ? $"{profile.FirstName} {profile.LastName}"
                    : __scope.users.TryGetValue(instructor.UserId, out var user) ? user.UserName : instructor.Id.ToString();
                await ValueOptionAsync(instructor.Id.ToString(), name);
            }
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Course> Html { get; private set; }
    }
}
#pragma warning restore 1998
#pragma warning restore 1591

#pragma warning disable 1591
#pragma warning disable 1998
#nullable disable
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Questions_Edit), @"mvc.1.0.view", @"/Views/Questions/Edit.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Questions/Edit.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed partial class Views_Questions_Edit
    {
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("asp-action", "Edit", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("asp-action", "Index", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_2 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("alert alert-danger"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_3 = new TagHelperAttribute("role", new global::Microsoft.AspNetCore.Html.HtmlString("alert"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_4 = new TagHelperAttribute("type", "hidden", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_5 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-label"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_6 = new TagHelperAttribute("value", "", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_7 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-select"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_8 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("text-danger"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_9 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-control"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_10 = new TagHelperAttribute("rows", new global::Microsoft.AspNetCore.Html.HtmlString("3"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_11 = new TagHelperAttribute("value", "MultipleChoice", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_12 = new TagHelperAttribute("value", "TrueFalse", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_13 = new TagHelperAttribute("value", "ShortAnswer", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_14 = new TagHelperAttribute("value", "Essay", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_15 = new TagHelperAttribute("value", "Matching", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_18 = new TagHelperAttribute("type", "number", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_19 = new TagHelperAttribute("step", new global::Microsoft.AspNetCore.Html.HtmlString("0.01"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_20 = new TagHelperAttribute("value", "Easy", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_21 = new TagHelperAttribute("value", "Medium", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_22 = new TagHelperAttribute("value", "Hard", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_23 = new TagHelperAttribute("min", new global::Microsoft.AspNetCore.Html.HtmlString("0"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_24 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-check-input"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_25 = new TagHelperAttribute("type", "checkbox", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_26 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-check-label"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_27 = new TagHelperAttribute("type", "url", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_28 = new TagHelperAttribute("placeholder", new global::Microsoft.AspNetCore.Html.HtmlString("https://example.com/image.png"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_29 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-control font-monospace"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_30 = new TagHelperAttribute("rows", new global::Microsoft.AspNetCore.Html.HtmlString("6"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_31 = new TagHelperAttribute("spellcheck", new global::Microsoft.AspNetCore.Html.HtmlString("false"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_32 = new TagHelperAttribute("onchange", new global::Microsoft.AspNetCore.Html.HtmlString("toggleAIContext()"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_33 = new TagHelperAttribute("rows", new global::Microsoft.AspNetCore.Html.HtmlString("4"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_34 = new TagHelperAttribute("placeholder", new global::Microsoft.AspNetCore.Html.HtmlString("What a full answer should contain"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_35 = new TagHelperAttribute("rows", new global::Microsoft.AspNetCore.Html.HtmlString("2"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_36 = new TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("btn btn-secondary"), HtmlAttributeValueStyle.DoubleQuotes);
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
        private InputTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper;
        private LabelTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper;
        private SelectTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper;
        private OptionTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper;
        private TextAreaTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper;
        private ValidationMessageTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper;
        private AnchorTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper;

        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Edit Question";
            WriteLiteral("\n<div class=\"card shadow-sm\">\n    <div class=\"card-header\"><h1 class=\"h4 mb-0\"><i class=\"fas fa-edit me-2\"></i>Edit Question</h1></div>\n    <div class=\"card-body\">\n    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", TagMode.StartTagAndEndTag, "552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2619877",
                new FormContentScope { Page = this }.RenderFormContentAsync);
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
            DefineSection("Scripts", async() => {
                // The AI context group and its alert start hidden; they show while AssessedByAI is checked.
                WriteLiteral("\n<script>\n    function toggleAIContext() {\n        var display = document.getElementById('AssessedByAI').checked ? '' : 'none';\n        document.getElementById('aiContextGroup').style.display = display;\n        document.getElementById('aiInfoAlert').style.display = display;\n    }\n    toggleAIContext();\n</script>\n");
            });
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Models.Question> Html { get; private set; }

        private sealed partial class FormContentScope
        {
            public Views_Questions_Edit Page;
            private Func<Task> TestIdLabelContent;
            private Func<Task> TestIdOptionsContent;
            private Func<Task> QuestionTextLabelContent;
            private Func<Task> QuestionTypeLabelContent;
            private Func<Task> QuestionTypeOptionsContent;
            private Func<Task> MarksLabelContent;
            private Func<Task> DifficultyLevelLabelContent;
            private Func<Task> DifficultyLevelOptionsContent;
            private Func<Task> SequenceOrderLabelContent;
            private Func<Task> IsActiveLabelContent;
            private Func<Task> ImageUrlLabelContent;
            private Func<Task> CodeSnippetLabelContent;
            private Func<Task> TimeLimitLabelContent;
            private Func<Task> IsMandatoryLabelContent;
            private Func<Task> AllowPartialCreditLabelContent;
            private Func<Task> CaseSensitiveLabelContent;
            private Func<Task> AssessedByAILabelContent;
            private Func<Task> AIAssessmentContextLabelContent;
            private Func<Task> HintLabelContent;
            private Func<Task> ExplanationLabelContent;
            private Func<Task> CancelLinkContent;

            private async Task RenderTestIdLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-clipboard-list me-1\"></i>Test <span class=\"text-danger\">*</span>");
            private async Task RenderQuestionTextLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-question-circle me-1\"></i>Question Text <span class=\"text-danger\">*</span>");
            private async Task RenderQuestionTypeLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-list me-1\"></i>Question Type <span class=\"text-danger\">*</span>");
            private async Task RenderMarksLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-star me-1\"></i>Marks <span class=\"text-danger\">*</span>");
            private async Task RenderDifficultyLevelLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-signal me-1\"></i>Difficulty");
            private async Task RenderSequenceOrderLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-sort-numeric-down me-1\"></i>Sequence Order");
            private async Task RenderIsActiveLabelContentAsync() => Page.WriteLiteral("Active");
            private async Task RenderImageUrlLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-image me-1\"></i>Image URL");
            private async Task RenderCodeSnippetLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-code me-1\"></i>Code Snippet");
            private async Task RenderTimeLimitLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-stopwatch me-1\"></i>Time Limit (seconds)");
            private async Task RenderIsMandatoryLabelContentAsync() => Page.WriteLiteral("Mandatory");
            private async Task RenderAllowPartialCreditLabelContentAsync() => Page.WriteLiteral("Allow Partial Credit");
            private async Task RenderCaseSensitiveLabelContentAsync() => Page.WriteLiteral("Case Sensitive");
            private async Task RenderAssessedByAILabelContentAsync() => Page.WriteLiteral("Assessed by AI");
            private async Task RenderAIAssessmentContextLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-robot me-1\"></i>AI Assessment Context");
            private async Task RenderHintLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-lightbulb me-1\"></i>Hint");
            private async Task RenderExplanationLabelContentAsync() => Page.WriteLiteral("<i class=\"fas fa-book-open me-1\"></i>Explanation");
            private async Task RenderCancelLinkContentAsync() => Page.WriteLiteral("\n          <i class=\"fas fa-times me-1\"></i>Cancel\n      ");

            /// <summary>
            /// The placeholder, then one option per test of ViewBag.Tests, labelled with its module
            /// and course from the ViewBag.Modules and ViewBag.Courses lookups.
            /// </summary>
            private async Task RenderTestIdOptionsAsync()
            {
                var modules = (Dictionary<Guid, Models.Module>)Page.ViewBag.Modules;
                var courses = (Dictionary<Guid, Models.Course>)Page.ViewBag.Courses;
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2631223", async() => Page.WriteLiteral("-- Select Test --"), __tagHelperAttribute_6);
                foreach (var test in (List<Models.Test>)Page.ViewBag.Tests)
                {
                    var module = modules.GetValueOrDefault(test.ModuleId);
                    var course = module != null ? courses.GetValueOrDefault(module.CourseId) : null;
                    Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, "552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2632601", async() => {
                        Page.Write(test.Title);
                        Page.WriteLiteral(" (");
                        Page.Write(module?.Title ?? "No module");
                        Page.WriteLiteral(" - ");
                        Page.Write(course?.Title ?? "No course");
                        Page.WriteLiteral(")");
                    });
                    Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = Page.CreateTagHelper<OptionTagHelper>();
                    Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
                    Page.BeginWriteTagHelperAttribute();
                    Page.Write(test.Id);
                    Page.__tagHelperStringValueBuffer = Page.EndWriteTagHelperAttribute();
                    Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = Page.__tagHelperStringValueBuffer;
                    Page.__tagHelperExecutionContext.AddTagHelperAttribute("value", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value, HtmlAttributeValueStyle.DoubleQuotes);
                    await RunTagHelperAsync();
                }
            }

            private async Task RenderQuestionTypeOptionsAsync()
            {
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2647102", async() => Page.WriteLiteral("-- Select Type --"), __tagHelperAttribute_6);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2648419", async() => Page.WriteLiteral("Multiple Choice"), __tagHelperAttribute_11);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2649736", async() => Page.WriteLiteral("True / False"), __tagHelperAttribute_12);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2651053", async() => Page.WriteLiteral("Short Answer"), __tagHelperAttribute_13);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2652370", async() => Page.WriteLiteral("Essay"), __tagHelperAttribute_14);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2653687", async() => Page.WriteLiteral("Matching"), __tagHelperAttribute_15);
            }

            private async Task RenderDifficultyLevelOptionsAsync()
            {
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2668969", async() => Page.WriteLiteral("-- Select Difficulty --"), __tagHelperAttribute_6);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2670286", async() => Page.WriteLiteral("Easy"), __tagHelperAttribute_20);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2671603", async() => Page.WriteLiteral("Medium"), __tagHelperAttribute_21);
                await OptionAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2672920", async() => Page.WriteLiteral("Hard"), __tagHelperAttribute_22);
            }

            /// <summary>
            /// An option whose value is a fixed attribute; the select helper marks it selected when
            /// the value matches the model's.
            /// </summary>
            private async Task OptionAsync(string uniqueId, Func<Task> content, TagHelperAttribute valueAttribute)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, uniqueId, content);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = Page.CreateTagHelper<OptionTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = (string)valueAttribute.Value;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute(valueAttribute);
                await RunTagHelperAsync();
            }
        }
    }
}
#pragma warning restore 1998
#pragma warning restore 1591

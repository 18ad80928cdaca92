#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    internal sealed partial class Views_Questions_Edit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Models.Question>
    {
        private sealed partial class FormContentScope
        {
            internal async Task RenderFormContentAsync()
            {
                // Renders the whole form body in a fixed order: validation summary, two fields
                // with no label, four tab headers, four tab panes, then the actions row. Each
                // helper call writes straight to the page, so the order of the calls is the order
                // of the markup.
                Page.WriteLiteral("\n        ");
                // ModelOnly shows only errors that are not tied to a property. Property errors
                // appear in the span next to each field, so each message shows once.
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("div", TagMode.StartTagAndEndTag, "552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2621631", NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper = Page.CreateTagHelper<ValidationSummaryTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary = ValidationSummary.ModelOnly;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-summary", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationSummaryTagHelper.ValidationSummary, HtmlAttributeValueStyle.DoubleQuotes);
                AddAttribute(__tagHelperAttribute_2);
                AddAttribute(__tagHelperAttribute_3);
                await RunTagHelperAsync();

                // Id and CreatedAt are bound with no label or validation message. They sit outside
                // the tabs, so they are posted whichever tab is open.
                Page.WriteLiteral("\n    ");
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2623436");
                SetInputType(__tagHelperAttribute_4);
                SetInputFor(m => m.Id);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n             ");
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2625193");
                SetInputType(__tagHelperAttribute_4);
                SetInputFor(m => m.CreatedAt);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n\n      <!-- Navigation Tabs -->\n    <ul class=\"nav nav-tabs mb-4\" id=\"questionTabs\" role=\"tablist\">\n           <li class=\"nav-item\" role=\"presentation\">\n     <button class=\"nav-link active\" id=\"basic-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#basic\" type=\"button\" role=\"tab\">\n     <i class=\"fas fa-info-circle me-1\"></i>Basic Info\n  </button>\n           </li>\n       <li class=\"nav-item\" role=\"presentation\">\n   <button class=\"nav-link\" id=\"content-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#content\" type=\"button\" role=\"tab\">\n  <i class=\"fas fa-file-alt me-1\"></i>Content\n           </button>\n      </li>\n        <li class=\"nav-item\" role=\"presentation\">\n         <button class=\"nav-link\" id=\"settings-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#settings\" type=\"button\" role=\"tab\">\n            <i class=\"fas fa-cog me-1\"></i>Settings\n             </button>\n             </li>\n<li class=\"nav-item\" role=\"presentation\">\n         <button class=\"nav-link\" id=\"help-tab\" data-bs-toggle=\"tab\" data-bs-target=\"#help\" type=\"button\"");
                Page.WriteLiteral(" role=\"tab\">\n          <i class=\"fas fa-question me-1\"></i>Help & Explanation\n          </button>\n                </li>\n                     </ul>\n\n       <!-- Tab Content -->\n       <div class=\"tab-content\" id=\"questionTabsContent\">\n              <!-- Basic Information Tab -->\n       <div class=\"tab-pane fade show active\" id=\"basic\" role=\"tabpanel\">\n       <h5 class=\"border-bottom pb-2 mb-3\">Basic Information</h5>\n\n      <div class=\"mb-3\">\n                  ");
                // Each content delegate is created on first use and kept in its field by ??=.
                // Later renders through this scope reuse it instead of allocating a new one.
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2628557",
                    TestIdLabelContent ??= RenderTestIdLabelContentAsync, m => m.TestId, __tagHelperAttribute_5);

                Page.WriteLiteral("\n             ");
                // The select's child content is the options delegate. RunTagHelperAsync renders it
                // only when the select helper has not already set its own content.
                await SelectAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2630347",
                    TestIdOptionsContent ??= RenderTestIdOptionsAsync, m => m.TestId, true);

                Page.WriteLiteral("\n         ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2636947", m => m.TestId);

                Page.WriteLiteral("\n   <small class=\"text-muted\">Select the test this question belongs to</small>\n             </div>\n\n       <div class=\"mb-3\">\n   ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2638779",
                    QuestionTextLabelContent ??= RenderQuestionTextLabelContentAsync, m => m.QuestionText, __tagHelperAttribute_5);

                Page.WriteLiteral("\n      ");
                BeginTextArea("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2640571", m => m.QuestionText);
                AddAttribute(__tagHelperAttribute_9);
                AddAttribute(__tagHelperAttribute_10);
                AddRequired();
                await RunTagHelperAsync();

                Page.WriteLiteral("\n       ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2642635", m => m.QuestionText);

                Page.WriteLiteral("\n          <small class=\"text-muted\">The main question text that students will see</small>\n          </div>\n\n        <div class=\"row\">\n    <div class=\"col-md-4 mb-3\">\n             ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2644527",
                    QuestionTypeLabelContent ??= RenderQuestionTypeLabelContentAsync, m => m.QuestionType, __tagHelperAttribute_5);

                Page.WriteLiteral("\n      ");
                await SelectAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2646318",
                    QuestionTypeOptionsContent ??= RenderQuestionTypeOptionsAsync, m => m.QuestionType, true);

                Page.WriteLiteral("\n        ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2658823", m => m.QuestionType);

                Page.WriteLiteral("\n          </div>\n\n         <div class=\"col-md-4 mb-3\">\n            ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2660599",
                    MarksLabelContent ??= RenderMarksLabelContentAsync, m => m.Marks, __tagHelperAttribute_5);

                Page.WriteLiteral("\n  ");
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2662363");
                SetInputFor(m => m.Marks);
                SetInputType(__tagHelperAttribute_18);
                AddAttribute(__tagHelperAttribute_19);
                AddAttribute(__tagHelperAttribute_9);
                AddRequired();
                await RunTagHelperAsync();

                Page.WriteLiteral("\n     ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2664612", m => m.Marks);

                Page.WriteLiteral("\n   <small class=\"text-muted\">Points for correct answer</small>\n    </div>\n\n           <div class=\"col-md-4 mb-3\">\n            ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2666443",
                    DifficultyLevelLabelContent ??= RenderDifficultyLevelLabelContentAsync, m => m.DifficultyLevel, __tagHelperAttribute_5);

                Page.WriteLiteral("\n  ");
                // DifficultyLevel is the only select passed required = false, so it gets no
                // required attribute and the browser lets it stay empty.
                await SelectAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2668185",
                    DifficultyLevelOptionsContent ??= RenderDifficultyLevelOptionsAsync, m => m.DifficultyLevel, false);

                Page.WriteLiteral("\n  ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2675124", m => m.DifficultyLevel);

                Page.WriteLiteral("\n  </div>\n     </div>\n\n      <div class=\"mb-3\">\n            ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2676896",
                    SequenceOrderLabelContent ??= RenderSequenceOrderLabelContentAsync, m => m.SequenceOrder, __tagHelperAttribute_5);

                Page.WriteLiteral("\n         ");
                // SequenceOrder has no AddRequired. The hint text treats 0 as auto-order, so an
                // empty or zero value is meant to pass in the browser.
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2678660");
                SetInputFor(m => m.SequenceOrder);
                SetInputType(__tagHelperAttribute_18);
                AddAttribute(__tagHelperAttribute_23);
                AddAttribute(__tagHelperAttribute_9);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n          ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2680602", m => m.SequenceOrder);

                Page.WriteLiteral("\n    <small class=\"text-muted\">Order in which question appears (0 = auto-order)</small>\n               </div>\n\n     <div class=\"form-check form-switch mb-3\">\n           ");
                // CheckBoxAsync takes only bool properties, so IsActive, IsMandatory,
                // AllowPartialCredit and CaseSensitive must stay bool on the model.
                await CheckBoxAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2682483", m => m.IsActive);

                Page.WriteLiteral("\n ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2684325",
                    IsActiveLabelContent ??= RenderIsActiveLabelContentAsync, m => m.IsActive, __tagHelperAttribute_26);

                Page.WriteLiteral("\n       <small class=\"d-block text-muted\">Question is visible and will be included in the test</small>\n       </div>\n           </div>\n\n   <!-- Content Tab -->\n           <div class=\"tab-pane fade\" id=\"content\" role=\"tabpanel\">\n   <h5 class=\"border-bottom pb-2 mb-3\">Additional Content</h5>\n\n            <div class=\"mb-3\">\n ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2686386",
                    ImageUrlLabelContent ??= RenderImageUrlLabelContentAsync, m => m.ImageUrl, __tagHelperAttribute_5);

                Page.WriteLiteral("\n    ");
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2688122");
                SetInputFor(m => m.ImageUrl);
                SetInputType(__tagHelperAttribute_27);
                AddAttribute(__tagHelperAttribute_9);
                AddAttribute(__tagHelperAttribute_28);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n   ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2690052", m => m.ImageUrl);

                Page.WriteLiteral("\n              <small class=\"text-muted\">Optional image to display with the question (max 500 characters)</small>\n       </div>\n\n   <div class=\"mb-3\">\n     ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2691915",
                    CodeSnippetLabelContent ??= RenderCodeSnippetLabelContentAsync, m => m.CodeSnippet, __tagHelperAttribute_5);

                Page.WriteLiteral("\n     ");
                BeginTextArea("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2693656", m => m.CodeSnippet);
                AddAttribute(__tagHelperAttribute_29);
                AddAttribute(__tagHelperAttribute_30);
                AddAttribute(__tagHelperAttribute_31);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n       ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2695489", m => m.CodeSnippet);

                Page.WriteLiteral("\n <small class=\"text-muted\">Code snippet to display with the question (will be formatted as code)</small>\n    </div>\n\n        <div class=\"alert alert-info\">\n         <i class=\"fas fa-info-circle me-2\"></i>\n        <strong>Tip:</strong> Use the code snippet field for programming questions or to display formatted code examples.\n </div>\n    </div>\n\n        <!-- Settings Tab -->\n  <div class=\"tab-pane fade\" id=\"settings\" role=\"tabpanel\">\n <h5 class=\"border-bottom pb-2 mb-3\">Question Settings</h5>\n\n     <div class=\"mb-3\">\n  ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2697732",
                    TimeLimitLabelContent ??= RenderTimeLimitLabelContentAsync, m => m.TimeLimitSeconds, __tagHelperAttribute_5);

                Page.WriteLiteral("\n   ");
                // TimeLimitSeconds is not required, because a blank value means no limit.
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f2699490");
                SetInputFor(m => m.TimeLimitSeconds);
                SetInputType(__tagHelperAttribute_18);
                AddAttribute(__tagHelperAttribute_23);
                AddAttribute(__tagHelperAttribute_9);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n     ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26101430", m => m.TimeLimitSeconds);

                Page.WriteLiteral("\n    <small class=\"text-muted\">Maximum time allowed for this question (blank = no limit)</small>\n   </div>\n\n        <div class=\"row\">\n         <div class=\"col-md-6\">\n  <div class=\"form-check form-switch mb-3\">\n       ");
                await CheckBoxAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26103369", m => m.IsMandatory);

                Page.WriteLiteral("\n      ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26105220",
                    IsMandatoryLabelContent ??= RenderIsMandatoryLabelContentAsync, m => m.IsMandatory, __tagHelperAttribute_26);

                Page.WriteLiteral("\n   <small class=\"d-block text-muted\">Student must answer this question</small>\n         </div>\n        </div>\n\n        <div class=\"col-md-6\">\n   <div class=\"form-check form-switch mb-3\">\n   ");
                await CheckBoxAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26107172", m => m.AllowPartialCredit);

                Page.WriteLiteral("\n");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26109024",
                    AllowPartialCreditLabelContent ??= RenderAllowPartialCreditLabelContentAsync, m => m.AllowPartialCredit, __tagHelperAttribute_26);

                Page.WriteLiteral("\n       <small class=\"d-block text-muted\">Award partial marks for partially correct answers</small>\n       </div>\n     </div>\n       </div>\n\n       <div class=\"form-check form-switch mb-3\">\n    ");
                await CheckBoxAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26110978", m => m.CaseSensitive);

                Page.WriteLiteral("\n    ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26112829",
                    CaseSensitiveLabelContent ??= RenderCaseSensitiveLabelContentAsync, m => m.CaseSensitive, __tagHelperAttribute_26);

                Page.WriteLiteral("\n       <small class=\"d-block text-muted\">Answer matching is case-sensitive (for short answer questions)</small>\n         </div>\n\n   <hr class=\"my-3\">\n  <h6 class=\"text-primary mb-3\"><i class=\"fas fa-robot me-2\"></i>AI Assessment Settings</h6>\n\n        <div class=\"form-check form-switch mb-3\">\n        ");
                // AssessedByAI is built by hand rather than through CheckBoxAsync because it needs
                // one more attribute, __tagHelperAttribute_32. It keeps the same order as
                // CheckBoxAsync, with attribute 24 before the type, so the markup matches the
                // other switches.
                BeginInput("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26114872");
                SetInputFor(m => m.AssessedByAI);
                AddAttribute(__tagHelperAttribute_24);
                SetInputType(__tagHelperAttribute_25);
                AddAttribute(__tagHelperAttribute_32);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n  ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26116807",
                    AssessedByAILabelContent ??= RenderAssessedByAILabelContentAsync, m => m.AssessedByAI, __tagHelperAttribute_26);

                // The AI context group and the info alert start hidden. Their fields are still
                // posted with the form.
                Page.WriteLiteral("\n     <small class=\"d-block text-muted\">Enable AI-powered assessment for this question</small>\n </div>\n\n        <div class=\"mb-3\" id=\"aiContextGroup\" style=\"display: none;\">\n");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26118734",
                    AIAssessmentContextLabelContent ??= RenderAIAssessmentContextLabelContentAsync, m => m.AIAssessmentContext, __tagHelperAttribute_5);

                Page.WriteLiteral("\n ");
                BeginTextArea("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26120496", m => m.AIAssessmentContext);
                AddAttribute(__tagHelperAttribute_9);
                AddAttribute(__tagHelperAttribute_33);
                AddAttribute(__tagHelperAttribute_34);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n      ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26122336", m => m.AIAssessmentContext);

                Page.WriteLiteral("\n         <small class=\"text-muted\">Additional context to help AI assess student responses accurately</small>\n   </div>\n\n        <div class=\"alert alert-info\" id=\"aiInfoAlert\" style=\"display: none;\">\n            <i class=\"fas fa-info-circle me-2\"></i>\n     <strong>AI Assessment:</strong> When enabled, AI will help assess open-ended responses like essays and short answers. \n            Provide detailed context to ensure accurate assessment.\n        </div>\n\n       <div class=\"alert alert-warning\">\n   <i class=\"fas fa-lightbulb me-2\"></i>\n       <strong>Note:</strong> Partial credit and case sensitivity settings primarily affect short answer and essay questions.\n  </div>\n  </div>\n\n <!-- Help & Explanation Tab -->\n      <div class=\"tab-pane fade\" id=\"help\" role=\"tabpanel\">\n   <h5 class=\"border-bottom pb-2 mb-3\">Help & Explanation</h5>\n\n         <div class=\"mb-3\">\n             ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26124956",
                    HintLabelContent ??= RenderHintLabelContentAsync, m => m.Hint, __tagHelperAttribute_5);

                Page.WriteLiteral("\n ");
                BeginTextArea("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26126682", m => m.Hint);
                AddAttribute(__tagHelperAttribute_9);
                AddAttribute(__tagHelperAttribute_35);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n           ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26128425", m => m.Hint);

                Page.WriteLiteral("\n    <small class=\"text-muted\">Hint that can be shown to students if enabled</small>\n        </div>\n\n         <div class=\"mb-3\">\n            ");
                await LabelAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26130270",
                    ExplanationLabelContent ??= RenderExplanationLabelContentAsync, m => m.Explanation, __tagHelperAttribute_5);

                Page.WriteLiteral("\n");
                BeginTextArea("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26132024", m => m.Explanation);
                AddAttribute(__tagHelperAttribute_9);
                AddAttribute(__tagHelperAttribute_10);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n        ");
                await ValidationMessageAsync("552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26133771", m => m.Explanation);

                Page.WriteLiteral("\n              <small class=\"text-muted\">Detailed explanation shown after question is answered (if test settings allow)</small>\n       </div>\n\n          <div class=\"alert alert-info\">\n            <i class=\"fas fa-info-circle me-2\"></i>\n  <div>\n         <strong>Best Practice:</strong> Always provide a clear explanation for the correct answer. This helps students learn from their mistakes.\n               </div>\n     </div>\n                </div>\n   </div>\n\n        <!-- Form Actions -->\n          <hr class=\"my-4\">\n          <div class=\"d-flex justify-content-between align-items-center\">\n      ");
                // The cancel link's content comes from its own delegate, and its target action is
                // read from __tagHelperAttribute_1.
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, "552a7c63ca2fdbf6ca0b42e8b62bde17c0aaea1224a0da3b1055246371904f26136081",
                    CancelLinkContent ??= RenderCancelLinkContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = Page.CreateTagHelper<AnchorTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
                // The cast needs __tagHelperAttribute_1 to hold a string value; any other type
                // throws here at render time.
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_1.Value;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
                AddAttribute(__tagHelperAttribute_36);
                await RunTagHelperAsync();

                Page.WriteLiteral("\n                <div>\n         <button type=\"submit\" class=\"btn btn-warning btn-lg\">\n          <i class=\"fas fa-save me-1\"></i>Save Changes\n        </button>\n      </div>\n             </div>\n      ");
            }

            /// <summary>
            /// Child content for elements whose body is empty or filled by the helper itself
            /// (input, textarea, span, div). It writes nothing.
            /// </summary>
            private static Task NoContentAsync() => Task.CompletedTask;

            /// <summary>
            /// Wraps a property lambda in a ModelExpression built against the current ViewData. The
            /// helpers use it for the field name, id, value and metadata such as the display name
            /// and validation rules.
            /// </summary>
            private ModelExpression ModelFor<TValue>(Expression<Func<Models.Question, TValue>> expression)
            {
                return Page.ModelExpressionProvider.CreateModelExpression(Page.ViewData, expression);
            }

            /// <summary>
            /// Adds a plain HTML attribute to the current scope. Attributes are written in the
            /// order they are added.
            /// </summary>
            private void AddAttribute(TagHelperAttribute attribute)
            {
                Page.__tagHelperExecutionContext.AddHtmlAttribute(attribute);
            }

            /// <summary>
            /// Writes an empty value into the attribute buffer and adds it with the Minimized
            /// style. The element gets a bare required, with no ="" after it.
            /// </summary>
            private void AddRequired()
            {
                // Begin and End must be paired: the buffer opened here is closed on the next line
                // before it is used.
                Page.BeginWriteTagHelperAttribute();
                Page.__tagHelperStringValueBuffer = Page.EndWriteTagHelperAttribute();
                Page.__tagHelperExecutionContext.AddHtmlAttribute("required", Page.Html.Raw(Page.__tagHelperStringValueBuffer), HtmlAttributeValueStyle.Minimized);
            }

            /// <summary>
            /// Completes the element opened by the last Begin call. Every Begin* helper must be
            /// followed by exactly one call to this before the next element starts, because all of
            /// them share the single Page.__tagHelperExecutionContext field.
            /// </summary>
            private async Task RunTagHelperAsync()
            {
                await Page.__tagHelperRunner.RunAsync(Page.__tagHelperExecutionContext);
                // If a helper has already set the output content, rendering the child content
                // again would replace it. It is rendered only when the content is left unchanged.
                if (!Page.__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await Page.__tagHelperExecutionContext.SetOutputContentAsync();
                }
                // The output must be written before End is called. End moves the shared context
                // back to the enclosing scope, after which this element's output can no longer be
                // reached through the field.
                Page.Write(Page.__tagHelperExecutionContext.Output);
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.End();
            }

            private void BeginInput(string uniqueId)
            {
                // Opens a self-closing input scope. The type and For must be set before
                // RunTagHelperAsync, because the input helper reads both when it runs.
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("input", TagMode.SelfClosing, uniqueId, NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper = Page.CreateTagHelper<InputTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper);
            }

            private void SetInputType(TagHelperAttribute typeAttribute)
            {
                // The type value must be a string, or this cast throws. Setting InputTypeName
                // overrides the type the helper would infer from the property.
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.InputTypeName = (string)typeAttribute.Value;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute(typeAttribute);
            }

            private void SetInputFor<TValue>(Expression<Func<Models.Question, TValue>> expression)
            {
                // Sets For on the helper and also records it as an asp-for attribute, so other
                // helpers in the same scope can see it.
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_InputTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            }

            /// <summary>
            /// Opens the input, binds it, adds attribute 24, then sets the type from attribute 25.
            /// Only bool properties are accepted.
            /// </summary>
            private async Task CheckBoxAsync(string uniqueId, Expression<Func<Models.Question, bool>> expression)
            {
                BeginInput(uniqueId);
                SetInputFor(expression);
                AddAttribute(__tagHelperAttribute_24);
                SetInputType(__tagHelperAttribute_25);
                await RunTagHelperAsync();
            }

            /// <summary>
            /// cssClass is added as a normal attribute after asp-for. The label body comes from the
            /// content delegate, which runs only if the helper leaves the content unchanged.
            /// </summary>
            private async Task LabelAsync<TValue>(string uniqueId, Func<Task> content, Expression<Func<Models.Question, TValue>> expression, TagHelperAttribute cssClass)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("label", TagMode.StartTagAndEndTag, uniqueId, content);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper = Page.CreateTagHelper<LabelTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_LabelTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                AddAttribute(cssClass);
                await RunTagHelperAsync();
            }

            /// <summary>
            /// Every select gets __tagHelperAttribute_7. A required attribute is added only when
            /// the required flag is true.
            /// </summary>
            private async Task SelectAsync<TValue>(string uniqueId, Func<Task> options, Expression<Func<Models.Question, TValue>> expression, bool required)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("select", TagMode.StartTagAndEndTag, uniqueId, options);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper = Page.CreateTagHelper<SelectTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_SelectTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                AddAttribute(__tagHelperAttribute_7);
                if (required)
                {
                    AddRequired();
                }
                await RunTagHelperAsync();
            }

            /// <summary>
            /// Only string properties are accepted. This method only opens the scope, so callers
            /// add their own attributes and then call RunTagHelperAsync themselves.
            /// </summary>
            private void BeginTextArea(string uniqueId, Expression<Func<Models.Question, string>> expression)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("textarea", TagMode.StartTagAndEndTag, uniqueId, NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper = Page.CreateTagHelper<TextAreaTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_TextAreaTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
            }

            /// <summary>
            /// Opens a span bound by asp-validation-for and gives it __tagHelperAttribute_8. The
            /// span is empty until model state holds an error for that property.
            /// </summary>
            private async Task ValidationMessageAsync<TValue>(string uniqueId, Expression<Func<Models.Question, TValue>> expression)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("span", TagMode.StartTagAndEndTag, uniqueId, NoContentAsync);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper = Page.CreateTagHelper<ValidationMessageTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For = ModelFor(expression);
                Page.__tagHelperExecutionContext.AddTagHelperAttribute("asp-validation-for", Page.__Microsoft_AspNetCore_Mvc_TagHelpers_ValidationMessageTagHelper.For, HtmlAttributeValueStyle.DoubleQuotes);
                AddAttribute(__tagHelperAttribute_8);
                await RunTagHelperAsync();
            }
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591
#pragma warning disable 1998

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc.Razor;
    using global::Microsoft.AspNetCore.Mvc.TagHelpers;
    using global::Microsoft.AspNetCore.Razor.TagHelpers;

    internal sealed partial class Views_Courses_Create : RazorPage<global::Models.Course>
    {
        private sealed partial class RenderScope
        {
            public Views_Courses_Create Page;
            public List<global::Models.ClientInformation> systems;
            public List<global::Models.Instructor> instructors;
            public Dictionary<Guid, global::Models.User> users;
            public Dictionary<Guid, global::Models.UserProfile> profiles;

            internal async Task TargetSystemLabelContent()
            {
                Page.WriteLiteral("\n                    <i class=\"fas fa-sitemap me-1\"></i>Target System\n                ");
            }

            internal async Task SystemPlaceholderOptionContent()
            {
                Page.WriteLiteral("-- Select System/Tenant --");
            }

            internal async Task CourseTitleLabelContent()
            {
                Page.WriteLiteral("\n            <i class=\"fas fa-heading me-1\"></i>Course Title\n                  ");
            }

            internal async Task ShortDescriptionLabelContent()
            {
                Page.WriteLiteral("\n      <i class=\"fas fa-file-alt me-1\"></i>Short Description\n ");
            }

            internal async Task FullDescriptionLabelContent()
            {
                Page.WriteLiteral("\n           <i class=\"fas fa-align-left me-1\"></i>Full Description\n  ");
            }

            internal async Task SubtitleLabelContent()
            {
                Page.WriteLiteral("\n <i class=\"fas fa-text-width me-1\"></i>Subtitle\n      ");
            }

            internal async Task InstructorLabelContent()
            {
                Page.WriteLiteral("\n           <i class=\"fas fa-chalkboard-teacher me-1\"></i>Instructor\n     ");
            }

            internal async Task InstructorPlaceholderOptionContent()
            {
                Page.WriteLiteral("-- Select Instructor --");
            }

            internal async Task ProgramDesignerLabelContent()
            {
                Page.WriteLiteral("\n                    <i class=\"fas fa-user-tie me-1\"></i>Program Designer\n                ");
            }

            internal async Task ProgramDesignerPlaceholderOptionContent()
            {
                Page.WriteLiteral("-- Select Program Designer --");
            }

            internal async Task LevelLabelContent()
            {
                Page.WriteLiteral("\n    <i class=\"fas fa-signal me-1\"></i>Level\n       ");
            }

            internal async Task LevelPlaceholderOptionContent()
            {
                Page.WriteLiteral("-- Select Level --");
            }

            internal async Task BeginnerOptionContent()
            {
                Page.WriteLiteral("Beginner");
            }

            internal async Task IntermediateOptionContent()
            {
                Page.WriteLiteral("Intermediate");
            }

            internal async Task AdvancedOptionContent()
            {
                Page.WriteLiteral("Advanced");
            }

            internal async Task AllLevelsOptionContent()
            {
                Page.WriteLiteral("All Levels");
            }

            internal async Task LanguageLabelContent()
            {
                Page.WriteLiteral("\n            <i class=\"fas fa-language me-1\"></i>Language\n     ");
            }

            internal async Task CategoryLabelContent()
            {
                Page.WriteLiteral("\n                    <i class=\"fas fa-folder me-1\"></i>Category\n                ");
            }

            internal async Task CategoryPlaceholderOptionContent()
            {
                Page.WriteLiteral("-- Select Category --");
            }

            internal async Task EnrollmentTypeLabelContent()
            {
                Page.WriteLiteral("\n      <i class=\"fas fa-door-open me-1\"></i>Enrollment Type\n     ");
            }

            internal async Task OpenEnrollmentOptionContent()
            {
                Page.WriteLiteral("Open - Anyone can enroll");
            }

            internal async Task ApprovalEnrollmentOptionContent()
            {
                Page.WriteLiteral("Approval Required");
            }

            internal async Task InviteEnrollmentOptionContent()
            {
                Page.WriteLiteral("Invitation Only");
            }

            internal async Task MaxStudentsLabelContent()
            {
                Page.WriteLiteral("\n            <i class=\"fas fa-users me-1\"></i>Max Students\n    ");
            }

            internal async Task EstimatedDurationLabelContent()
            {
                Page.WriteLiteral("\n          <i class=\"fas fa-hourglass-half me-1\"></i>Estimated Duration (hours)\n         ");
            }

            internal async Task EffortPerWeekLabelContent()
            {
                Page.WriteLiteral("\n       <i class=\"fas fa-calendar-week me-1\"></i>Effort Per Week (hours)\n   ");
            }

            internal async Task StartDateLabelContent()
            {
                Page.WriteLiteral("\n         <i class=\"fas fa-play-circle me-1\"></i>Start Date\n   ");
            }

            internal async Task EndDateLabelContent()
            {
                Page.WriteLiteral("\n     <i class=\"fas fa-stop-circle me-1\"></i>End Date\n     ");
            }

            internal async Task EnrollmentDeadlineLabelContent()
            {
                Page.WriteLiteral("\n   <i class=\"fas fa-calendar-times me-1\"></i>Enrollment Deadline\n     ");
            }

            internal async Task PrerequisitesLabelContent()
            {
                Page.WriteLiteral("\n             <i class=\"fas fa-list-ul me-1\"></i>Prerequisites\n  ");
            }

            internal async Task RequiredSkillsLabelContent()
            {
                Page.WriteLiteral("\n              <i class=\"fas fa-check-square me-1\"></i>Required Skills\n           ");
            }

            internal async Task ThumbnailUrlLabelContent()
            {
                Page.WriteLiteral("\n    <i class=\"fas fa-image me-1\"></i>Thumbnail URL\n            ");
            }

            internal async Task PromoVideoUrlLabelContent()
            {
                Page.WriteLiteral("\n      <i class=\"fas fa-video me-1\"></i>Promo Video URL\n            ");
            }

            internal async Task LearningOutcomesLabelContent()
            {
                Page.WriteLiteral("\n       <i class=\"fas fa-bullseye me-1\"></i>Learning Outcomes\n            ");
            }

            internal async Task TargetAudienceLabelContent()
            {
                Page.WriteLiteral("\n  <i class=\"fas fa-users-cog me-1\"></i>Target Audience\n      ");
            }

            internal async Task RequirementsLabelContent()
            {
                Page.WriteLiteral("\n                 <i class=\"fas fa-tasks me-1\"></i>Course Requirements\n      ");
            }

            internal async Task CertificateLabelContent()
            {
                Page.WriteLiteral("\n     <i class=\"fas fa-award me-1\"></i>Offer Certificate\n        ");
            }

            internal async Task CertificateTemplateUrlLabelContent()
            {
                Page.WriteLiteral("\n         <i class=\"fas fa-file-certificate me-1\"></i>Certificate Template URL\n    ");
            }

            internal async Task StatusLabelContent()
            {
                Page.WriteLiteral("\n      <i class=\"fas fa-flag me-1\"></i>Status\n   ");
            }

            internal async Task StatusSelectContent()
            {
                Page.WriteLiteral("\n  ");
                await RenderOptionAsync("f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e199770", DraftOptionContent, __tagHelperAttribute_47);
                Page.WriteLiteral("\n");
                await RenderOptionAsync("f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e201066", UnderReviewOptionContent, __tagHelperAttribute_48);
                Page.WriteLiteral("\n               ");
                await RenderOptionAsync("f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e202384", PublishedOptionContent, __tagHelperAttribute_49);
                Page.WriteLiteral("\n  ");
                await RenderOptionAsync("f13256d715612e311a74572a092045a4609dcd4a902d2fee1b04efc4ecdf9b5e203686", ArchivedOptionContent, __tagHelperAttribute_50);
                Page.WriteLiteral("\n                  ");
            }

            private async Task RenderOptionAsync(string uniqueId, Func<Task> childContent, TagHelperAttribute valueAttribute)
            {
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.Begin("option", TagMode.StartTagAndEndTag, uniqueId, childContent);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = Page.CreateTagHelper<OptionTagHelper>();
                Page.__tagHelperExecutionContext.Add(Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
                Page.__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = (string)valueAttribute.Value;
                Page.__tagHelperExecutionContext.AddTagHelperAttribute(valueAttribute);
                await Page.__tagHelperRunner.RunAsync(Page.__tagHelperExecutionContext);
                if (!Page.__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await Page.__tagHelperExecutionContext.SetOutputContentAsync();
                }
                Page.Write(Page.__tagHelperExecutionContext.Output);
                Page.__tagHelperExecutionContext = Page.__tagHelperScopeManager.End();
            }

            internal async Task DraftOptionContent()
            {
                Page.WriteLiteral("Draft");
            }

            internal async Task UnderReviewOptionContent()
            {
                Page.WriteLiteral("Under Review");
            }

            internal async Task PublishedOptionContent()
            {
                Page.WriteLiteral("Published");
            }

            internal async Task ArchivedOptionContent()
            {
                Page.WriteLiteral("Archived");
            }

            internal async Task FeaturedLabelContent()
            {
                Page.WriteLiteral("\n            <i class=\"fas fa-star me-1\"></i>Featured Course\n ");
            }

            internal async Task PublicLabelContent()
            {
                Page.WriteLiteral("\n                <i class=\"fas fa-globe me-1\"></i>Public Course\n           ");
            }

            internal async Task ActiveLabelContent()
            {
                Page.WriteLiteral("\n               <i class=\"fas fa-check-circle me-1\"></i>Active\n                ");
            }

            internal async Task CancelLinkContent()
            {
                Page.WriteLiteral("\n         <i class=\"fas fa-times me-1\"></i>Cancel\n        ");
            }
        }
    }
}
#pragma warning restore 1998
#pragma warning restore 1591

#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{   using System;   
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #nullable restore
    using global::Models;
    
    #nullable disable
    using Microsoft.AspNetCore.Html;

    internal sealed partial class Views_Courses_Edit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Course>
    {
        private sealed partial class EmptyBodies
        {
            /// <summary>
            /// Each EmptyBody method has no statements, so the returned task is already complete
            /// and writes nothing to the page. Calling one only costs the task allocation.
            /// </summary>
            internal async global::System.Threading.Tasks.Task EmptyBody01()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody02()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody03()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody04()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody05()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody06()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody07()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody08()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody09()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody10()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody11()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody12()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody13()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody14()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody15()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody16()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody17()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody18()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody19()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody20()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody21()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody22()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody23()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody24()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody25()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody26()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody27()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody28()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody29()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody30()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody31()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody32()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody33()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody34()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody35()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody36()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody37()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody38()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody39()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody40()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody41()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody42()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody43()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody44()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody45()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody46()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody47()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody48()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody49()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody50()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody51()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody52()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody53()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody54()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody55()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody56()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody57()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody58()
            {
            }
            internal async global::System.Threading.Tasks.Task EmptyBody59()
            {
            }
        }
        
        #line hidden
        private sealed partial class RenderScope
        {
            /// <summary>
            /// Every Write method below goes through this field. It must be set before any of them
            /// runs, or the first WriteLiteral call throws a NullReferenceException.
            /// </summary>
            public Views_Courses_Edit page;
            /// <summary>
            /// Nothing in this class reads the instructor list, so its order, contents and nullness
            /// do not affect the captions written here.
            /// </summary>
            public List<Instructor> instructors;
            /// <summary>
            /// Keyed by Guid. Like any Dictionary, it cannot hold two users under one key, and the
            /// indexer throws for a missing key.
            /// </summary>
            public Dictionary<Guid, User> users;
            /// <summary>
            /// Same keying rule as users: one profile per Guid, and lookups of an absent key throw
            /// unless TryGetValue is used.
            /// </summary>
            public Dictionary<Guid, UserProfile> profiles;

            /// <summary>
            /// Leaves all four fields null, so the caller must assign page, and whatever else it
            /// reads, before using the instance.
            /// </summary>
            public RenderScope()
            {
            }
            /// <summary>
            /// These label writers contain no await, so each runs to completion synchronously and
            /// returns a finished task. The caller's order of calls is therefore exactly the order
            /// of the output.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteCourseTitleLabel()
            {
// WriteLiteral emits the text without HTML encoding. The icon tag is sent as live markup, so any
// text changed here must already be valid, escaped HTML. The newlines and spaces around the tag go
// into the response as written.
page.WriteLiteral("\n                    <i class=\"fas fa-heading me-1\"></i>Course Title\n                ");
            }
            internal async global::System.Threading.Tasks.Task WriteShortDescriptionLabel()
            {
page.WriteLiteral("\n        <i class=\"fas fa-file-alt me-1\"></i>Short Description\n    ");
            }
            internal async global::System.Threading.Tasks.Task WriteFullDescriptionLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-align-left me-1\"></i>Full Description\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteSubtitleLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-text-width me-1\"></i>Subtitle\n     ");
            }
            internal async global::System.Threading.Tasks.Task WriteInstructorLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-chalkboard-teacher me-1\"></i>Instructor\n    ");
            }
            /// <summary>
            /// The placeholder text carries no value of its own here. Whether choosing it counts as
            /// "no instructor" depends on the value attribute written around this call.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteSelectInstructorOption()
            {
page.WriteLiteral("-- Select Instructor --");
            }
            internal async global::System.Threading.Tasks.Task WriteProgramDesignerLabel()
            {
page.WriteLiteral("\n                    <i class=\"fas fa-user-tie me-1\"></i>Program Designer\n                ");
            }
            internal async global::System.Threading.Tasks.Task WriteSelectProgramDesignerOption()
            {
// The "(Optional)" wording is only a caption. Nothing in this method makes the field optional or
// required.
page.WriteLiteral("-- Select Program Designer (Optional) --");
            }
            internal async global::System.Threading.Tasks.Task WriteLevelLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-signal me-1\"></i>Level\n      ");
            }
            internal async global::System.Threading.Tasks.Task WriteSelectLevelOption()
            {
// The level captions below are written one per call, so changing their order means changing the
// order of the calls, not these strings.
page.WriteLiteral("-- Select Level --");
            }
            /// <summary>
            /// Only the visible text is written. A submitted value comes from whatever value
            /// attribute surrounds this caption, so renaming the text does not change the stored
            /// level.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteBeginnerOption()
            {
page.WriteLiteral("Beginner");
            }
            internal async global::System.Threading.Tasks.Task WriteIntermediateOption()
            {
page.WriteLiteral("Intermediate");
            }
            internal async global::System.Threading.Tasks.Task WriteAdvancedOption()
            {
page.WriteLiteral("Advanced");
            }
            internal async global::System.Threading.Tasks.Task WriteAllLevelsOption()
            {
page.WriteLiteral("All Levels");
            }
            internal async global::System.Threading.Tasks.Task WriteLanguageLabel()
            {
page.WriteLiteral("\n         <i class=\"fas fa-language me-1\"></i>Language\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteCategoryLabel()
            {
page.WriteLiteral("\n                    <i class=\"fas fa-folder me-1\"></i>Category\n                ");
            }
            internal async global::System.Threading.Tasks.Task WriteSelectCategoryOption()
            {
page.WriteLiteral("-- Select Category --");
            }
            internal async global::System.Threading.Tasks.Task WriteEnrollmentTypeLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-door-open me-1\"></i>Enrollment Type\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteOpenEnrollmentOption()
            {
// The hyphen and explanation are part of the visible caption. They are plain text and need no
// escaping.
page.WriteLiteral("Open - Anyone can enroll");
            }
            internal async global::System.Threading.Tasks.Task WriteApprovalRequiredOption()
            {
page.WriteLiteral("Approval Required");
            }
            internal async global::System.Threading.Tasks.Task WriteInvitationOnlyOption()
            {
page.WriteLiteral("Invitation Only");
            }
            internal async global::System.Threading.Tasks.Task WriteMaxStudentsLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-users me-1\"></i>Max Students\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteEstimatedDurationLabel()
            {
// The unit "(hours)" appears only in the caption. The shown code does not convert or check the
// entered number.
page.WriteLiteral("\n <i class=\"fas fa-hourglass-half me-1\"></i>Estimated Duration (hours)\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteEffortPerWeekLabel()
            {
// As with duration, "hours" here is display text only. A caption of "Effort Per Week (hours)" does
// not constrain the input's range.
page.WriteLiteral("\n <i class=\"fas fa-calendar-week me-1\"></i>Effort Per Week (hours)\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteStartDateLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-play-circle me-1\"></i>Start Date\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteEndDateLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-stop-circle me-1\"></i>End Date\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteEnrollmentDeadlineLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-calendar-times me-1\"></i>Enrollment Deadline\n ");
            }
            internal async global::System.Threading.Tasks.Task WritePrerequisitesLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-list-ul me-1\"></i>Prerequisites\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteRequiredSkillsLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-check-square me-1\"></i>Required Skills\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteThumbnailUrlLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-image me-1\"></i>Thumbnail URL\n ");
            }
            internal async global::System.Threading.Tasks.Task WritePromoVideoUrlLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-video me-1\"></i>Promo Video URL\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteLearningOutcomesLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-bullseye me-1\"></i>Learning Outcomes\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteTargetAudienceLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-users-cog me-1\"></i>Target Audience\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteCourseRequirementsLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-tasks me-1\"></i>Course Requirements\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteOfferCertificateLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-award me-1\"></i>Offer Certificate\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteCertificateTemplateUrlLabel()
            {
// The caption is static. It is written the same whether or not the certificate option is checked,
// since this method reads no state.
page.WriteLiteral("\n <i class=\"fas fa-file-certificate me-1\"></i>Certificate Template URL\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteStatusLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-flag me-1\"></i>Status\n ");
            }
            /// <summary>
            /// The four status captions are fixed English strings written verbatim. Adding a status
            /// means adding a method and a matching call, because none of these read a list.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteDraftOption()
            {
page.WriteLiteral("Draft");
            }
            internal async global::System.Threading.Tasks.Task WriteUnderReviewOption()
            {
page.WriteLiteral("Under Review");
            }
            internal async global::System.Threading.Tasks.Task WritePublishedOption()
            {
page.WriteLiteral("Published");
            }
            internal async global::System.Threading.Tasks.Task WriteArchivedOption()
            {
page.WriteLiteral("Archived");
            }
            internal async global::System.Threading.Tasks.Task WriteFeaturedCourseLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-star me-1\"></i>Featured Course\n ");
            }
            internal async global::System.Threading.Tasks.Task WritePublicCourseLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-globe me-1\"></i>Public Course\n ");
            }
            internal async global::System.Threading.Tasks.Task WriteActiveLabel()
            {
page.WriteLiteral("\n <i class=\"fas fa-check-circle me-1\"></i>Active\n ");
            }
            /// <summary>
            /// This writes only the link's inner content, the icon plus "Cancel". The surrounding
            /// anchor and its target come from the code that calls this method.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteCancelLinkContent()
            {
page.WriteLiteral("\n <i class=\"fas fa-times me-1\"></i>Cancel\n ");
            }
            /// <summary>
            /// Inner content only, as with the cancel link. The eye icon and text are raw markup
            /// and must stay balanced so the enclosing anchor closes correctly.
            /// </summary>
            internal async global::System.Threading.Tasks.Task WriteViewDetailsLinkContent()
            {
page.WriteLiteral("\n <i class=\"fas fa-eye me-1\"></i>View Details\n ");
            }
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591

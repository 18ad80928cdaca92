#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Runtime.CompilerServices;
    using System.Security.Claims;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Web;
    using Microsoft.AspNetCore;
    using Microsoft.AspNetCore.Antiforgery;
    using Microsoft.AspNetCore.Authentication;
    using Microsoft.AspNetCore.Authentication.Cookies;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Diagnostics;
    using Microsoft.AspNetCore.Diagnostics.HealthChecks;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.AspNetCore.Http.HttpResults;
    using Microsoft.AspNetCore.Identity;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ApplicationModels;
    using Microsoft.AspNetCore.Mvc.Controllers;
    using Microsoft.AspNetCore.Mvc.Core;
    using Microsoft.AspNetCore.Mvc.Diagnostics;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.CodeAnalysis;
    using Microsoft.Extensions.Caching.Memory;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Hosting;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;
    using Microsoft.Extensions.Primitives;
    using Web;
    #line hidden
    using global::Models;

    #nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Tests/Create.cshtml")]
    #nullable disable
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Tests_Create : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<
#nullable restore
#line (2,8)-(2,29) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
Models.Test

#line default
#line hidden
#nullable disable
    >
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line (4,2)-(87,4) "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
  
    ViewData["Title"] = "Create Test";

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
    <!-- Page Header -->
    <div class=""card border-0 shadow-sm mb-4"">
        <div class=""card-body py-4"">
            <div class=""row align-items-center"">
                <div class=""col-lg-8"">
                    <div class=""d-flex align-items-center mb-2"">
                        <div class=""me-3"">
                            <div class=""badge bg-primary bg-opacity-10 text-primary rounded-circle p-3"">
                                <i class=""fa-solid fa-plus fs-4""></i>
                            </div>
                        </div>
                        <div>
                            <nav aria-label=""breadcrumb"">
                                <ol class=""breadcrumb breadcrumb-arrow mb-0"">
                                    <li class=""breadcrumb-item""><a href=""/"">Dashboard</a></li>
                                    <li class=""breadcrumb-item""><a href=""/Tests"">Tests</a></li>
                                    <li class=""breadcrumb-item active"">Create Test</li>
                                ");
            WriteLiteral(@"</ol>
                            </nav>
                            <h2 class=""h4 mt-2 mb-0"">Create New Test</h2>
                            <p class=""text-muted mb-0"">Create a new assessment for a module</p>
                        </div>
                    </div>
                </div>
                <div class=""col-lg-4 text-lg-end mt-3 mt-lg-0"">
                    <a href=""/Tests"" class=""btn btn-outline-primary rounded-pill px-4"">
                        <i class=""fa-solid fa-arrow-left me-2""></i>Back to Tests
                    </a>
                </div>
            </div>
        </div>
    </div>

    <!-- CanAttempt Status Alert -->
    <div class=""alert alert-info border-info mb-4"">
        <div class=""d-flex align-items-center"">
            <div class=""me-3"">
                <i class=""fas fa-info-circle fa-2x""></i>
            </div>
            <div class=""flex-grow-1"">
                <h6 class=""mb-1"">
                    <strong>Current Access Status:</strong> 
                    <span id=""canAttemptBadge"" class=""badge bg-success fs-6"">
                        <");
            WriteLiteral(@"i class=""fas fa-check-circle me-1""></i>Available
                    </span>
                </h6>
                <p class=""mb-0"">
                    <small>Based on your settings, this test <span id=""canAttemptStatus"">can currently attempt</span>.</small>
                </p>
            </div>
        </div>
    </div>

    <div class=""card border-0 shadow-sm"">
        <div class=""card-body"">
            <form action=""/Tests/Create"" method=""post"" id=""createTestForm"">
                ");
            Write(Html.AntiForgeryToken());
            Write(Html.ValidationSummary(true, "", new { @class = "alert alert-danger" }));
            WriteLiteral(@"

                <!-- Basic Information -->
                <div class=""card mb-4"">
                    <div class=""card-header bg-light"">
                        <h5 class=""card-title mb-0""><i class=""fa-solid fa-file-alt me-2""></i>Basic Information</h5>
                    </div>
                    <div class=""card-body"">
                        <div class=""row"">
                            <div class=""col-md-6 mb-3"">
                                <label for=""ModuleId"" class=""form-label"">");
            WriteLiteral("Module <span class=\"text-danger\">*</span></label>\r\n                                <div class=\"input-group\">\r\n                                    ");
#nullable restore
#line (84,37)-(84,132) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
               Write(Html.DropDownList("ModuleId", (IEnumerable<SelectListItem>)ViewBag.Modules, "-- Select Module --", new { @class = "form-select tom-select-field" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                                    <a href=""/Modules/Create"" class=""btn btn-outline-primary"" title=""Create New Module"">
                                        <i class=""fa-solid fa-plus""></i>
                                    </a>
                                </div>
                                ");
            Write(Html.ValidationMessage("ModuleId", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-md-6 mb-3"">
                                <label for=""Title"" class=""form-label"">Test Title <span class=""text-danger"">*</span></label>
                                <input name=""Title"" id=""Title"" class=""form-control"" placeholder=""Enter test title"" maxlength=""200"" />
                                ");
            Write(Html.ValidationMessage("Title", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-12 mb-3"">
                                <label for=""Description"" class=""form-label"">Description</label>
                                <textarea name=""Description"" id=""Description"" class=""form-c");
            WriteLiteral(@"ontrol"" rows=""2"" placeholder=""Describe what this test covers...""></textarea>
                                ");
            Write(Html.ValidationMessage("Description", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-md-4 mb-3"">
                                <label for=""TestType"" class=""form-label"">Test Type <span class=""text-danger"">*</span></label>
                                ");
#nullable restore
#line (103,33)-(103,141) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
           Write(Html.DropDownList("TestType", (IEnumerable<SelectListItem>)ViewBag.TestTypes, "-- Select Type --", new { @class = "form-select tom-select-field" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                                ");
            Write(Html.ValidationMessage("TestType", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-md-4 mb-3"">
                                <label for=""Difficulty"" class=""form-label"">Difficulty <span class=""text-danger"">*</span></label>
                                ");
#nullable restore
#line (108,33)-(108,146) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
           Write(Html.DropDownList("Difficulty", (IEnumerable<SelectListItem>)ViewBag.Difficulties, "-- Select Difficulty --", new { @class = "form-select tom-select-field" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                                ");
            Write(Html.ValidationMessage("Difficulty", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-md-4 mb-3"">
                                <label for=""Status"" class=""form-label"">Status <span class=""text-danger"">*</span></label>
                                ");
#nullable restore
#line (113,33)-(113,134) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
           Write(Html.DropDownList("Status", (IEnumerable<SelectListItem>)ViewBag.Statuses, new { @class = "form-select tom-select-field" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                                ");
            Write(Html.ValidationMessage("Status", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                        </div>
                    </div>
                </div>

                <!-- Test Settings -->
                <div class=""card mb-4"">
                    <div class=""card-header bg-light"">
                        <h5 class=""card-title mb-0""><i class=""fa-solid fa-cog me-2""></i>Test Settings</h5>
                    </div>
                    <div class=""card-body"">
                        <div class=""row"">
                            <div class=""col-md-3 mb-3"">
                                <label for=""durationInput"" class=""form-label"">Duration (min) <span class=""text-danger"">*</span></label>
                                <input name=""Duration"" id=""durationInput"" class=""form-control"" type=""number"" min=""1"" max=""480"" placeholder=");
            WriteLiteral(@"""30"" />
                                ");
            Write(Html.ValidationMessage("Duration", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                            
                            <div class=""col-md-3 mb-3"">
                                <label for=""TotalMarks"" class=""form-label"">Total Marks <span class=""text-danger"">*</span></label>
                                <input name=""TotalMarks"" id=""TotalMarks"" class=""form-control"" type=""number"" min=""1"" max=""1000"" placeholder=""100"" />
                                ");
            Write(Html.ValidationMessage("TotalMarks", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                            
                            <div class=""col-md-3 mb-3"">
                                <label for=""PassingMarks"" class=""form-label"">Passing Marks <span class=""text-danger"">*</span></label>
                                <input name=""PassingMarks"" id=""PassingMarks"" class=""form-control"" type=""number"" min=""1"" max=""1000"" placeholder=""50"" />
                                ");
            Write(Html.ValidationMessage("PassingMarks", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>

                            <div class=""col-md-3 mb-3"">
                                <label for=""maxAttemptsInput"" class=""form-label"">Max Attempts <span class=""text-danger"">*</span></label>
                                <input name=""MaxAttempts"" class=""form-control"" id=""maxAttemptsInput"" type=""number"" min=""0"" placeholder=""1"" />
                                <small class=""text-muted"">0 = unlimited</small>
                                ");
            Write(Html.ValidationMessage("MaxAttempts", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                        </div>
                        <div class=""row"">
                            <div class=""col-md-4"">
                                <div class=""form-check form-switch"">
                                    <input name=""IsActive"" value=""true"" class=""form-check-input"" type=""checkbox"" id=""IsActive"">
                                    <label class=");
            WriteLiteral(@"""form-check-label"" for=""IsActive"">Active (visible to trainers)</label>
                                </div>
                            </div>
                            <div class=""col-md-4"">
                                <div class=""form-check form-switch"">
                                    <input name=""ShuffleQuestions"" value=""true"" class=""form-check-input"" type=""checkbox"" id=""ShuffleQuestions"">
                                    <label class=""form-check-label"" for=""ShuffleQuestions"">Shuffle Questions</label>
                                </div>
                            </div>
                            <div class=""col-md-4"">
                                <div class=""form-check form-switch"">
                                    <input name=""ShowResults"" value=""true"" class=""form-check-input"" type=""checkbox"" id=""ShowResults"" checked>
            ");
            WriteLiteral(@"                        <label class=""form-check-label"" for=""ShowResults"">Show Results to Trainer</label>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <!-- Availability Settings -->
                <div class=""card mb-4"">
                    <div class=""card-header bg-light"">
                        <h5 class=""card-title mb-0""><i class=""fa-solid fa-calendar-alt me-2""></i>Availability Settings</h5>
                    </div>
                    <div class=""card-body"">
                        <div class=""row"">
                            <div class=""col-md-6 mb-3"">
                                <label for=""startDateInput"" class=""form-label"">Start Date & Time</label>
                                <input name=""StartDate"" class=""form-control"" type=""datetime-local"" id=""startDateInput"" />
      ");
            WriteLiteral(@"                          <small class=""text-muted"">Leave empty for immediate availability</small>
                                ");
            Write(Html.ValidationMessage("StartDate", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                            
                            <div class=""col-md-6 mb-3"">
                                <label for=""endDateInput"" class=""form-label"">End Date & Time</label>
                                <input name=""EndDate"" class=""form-control"" type=""datetime-local"" id=""endDateInput"" />
                                <small class=""text-muted"">Leave empty for no end date</small>
                                ");
            Write(Html.ValidationMessage("EndDate", new { @class = "text-danger" }));
            WriteLiteral(@"
                            </div>
                        </div>
                        
                        <div class=""alert alert-light border mb-3"">
                            <h6><i class=""fa-solid fa-lightbulb me-2""></i>Quick Presets</h6>
                     ");
            WriteLiteral(@"       <div class=""d-flex flex-wrap gap-2"">
                                <button type=""button"" class=""btn btn-outline-success btn-sm"" id=""setAvailableNow"">Available Immediately</button>
                                <button type=""button"" class=""btn btn-outline-primary btn-sm"" id=""setScheduledQuiz"">Scheduled Quiz</button>
                                <button type=""button"" class=""btn btn-outline-warning btn-sm"" id=""setPracticeMode"">Practice Mode</button>
                                <button type=""button"" class=""btn btn-outline-danger btn-sm"" id=""setFinalExam"">Final Exam</button>
                            </div>
                        </div>
                    </div>
                </div>

                <!-- Action Buttons -->
                <div class=""d-flex justify-content-between"">
                    <button type=""button"" class=""btn btn-outline-primary rounded-pill"" id=""createWithAIBtn"">
            ");
            WriteLiteral(@"            <i class=""fa-solid fa-robot me-2""></i>Save &amp; Add Questions with AI
                    </button>
                    <div class=""d-flex gap-2"">
                        <a href=""/Tests"" class=""btn btn-outline-secondary rounded-pill px-4"">Cancel</a>
                        <button type=""submit"" class=""btn btn-primary rounded-pill px-4"">
                            <i class=""fa-solid fa-check me-2""></i>Create Test
                        </button>
                    </div>
                </div>
            </form>
        </div>
    </div>

    ");
            WriteLiteral(@"

    <!-- AI Questions Modal -->
    <div class=""modal fade"" id=""aiQuestionsModal"" tabindex=""-1"" aria-labelledby=""aiQuestionsModalLabel"" aria-hidden=""true"">
        <div class=""modal-dialog modal-dialog-centered"">
            <div class=""modal-content border-0 shadow"">
                <div class=""modal-header bg-primary text-white"">
                    <h5 class=""modal-title"" id=""aiQuestionsModalLabel"">
                        <i class=""fa-solid fa-robot me-2""></i>Generate AI Questions
                    </h5>
                    <button type=""button"" class=""btn-close btn-close-white"" data-bs-dismiss=""modal"" aria-label=""Close""></button>
                </div>
                <div class=""modal-body"">
                    <div class=""alert alert-info py-2"">
                        <i class=""fa-solid fa-info-circle me-2""></i>
                        Questions will be generated from the <strong>Test Context</strong> you provide below.
                        The test will be created first, then AI generates questions per your settings.
                 ");
            WriteLiteral(@"   </div>

                    <!-- Test Context (required for generation) -->
                    <div class=""mb-3"">
                        <label class=""form-label fw-semibold"">Test Context <span class=""text-danger"">*</span></label>
                        <textarea class=""form-control"" id=""ai_context"" rows=""5""
                            placeholder=""Paste or describe the material this test should be based on. The more detail you provide, the better the questions.""></textarea>
                        <div class=""invalid-feedback"">Please enter a test context for question generation.</div>
                    </div>

                    <h6 class=""fw-semibold mb-3""><i class=""fa-solid fa-scale-balanced me-1 text-primary""></i>Number of Questions by Type</h6>
                    <div class=""row g-3"">
                        <div class=""col-6"">
                            <label class=""form-label"">Multiple Choice</label>
                            <input type=""number"" class=""form-control"" id=""ai_mc"" value=""5"" min=""0"" max=""50"" />
      ");
            WriteLiteral(@"                  </div>
                        <div class=""col-6"">
                            <label class=""form-label"">True / False</label>
                            <input type=""number"" class=""form-control"" id=""ai_tf"" value=""3"" min=""0"" max=""50"" />
                        </div>
                        <div class=""col-6"">
                            <label class=""form-label"">Short Answer</label>
                            <input type=""number"" class=""form-control"" id=""ai_short"" value=""2"" min=""0"" max=""50"" />
                        </div>
                        <div class=""col-6"">
                            <label class=""form-label"">Essay</label>
                            <input type=""number"" class=""form-control"" id=""ai_essay"" value=""0"" min=""0"" max=""10"" />
                        </div>
                        <div class=""col-6"">
                            <label class=""form-label"">Matching</label>
                            <input type=""number"" class=""form-control"" id=""ai_matching"" value=""0"" min=""0"" max=""20"" />
   ");
            WriteLiteral(@"                     </div>
                    </div>

                    <div id=""ai_total"" class=""form-text mt-2"">Total: <strong>10</strong> question(s)</div>

                    <hr class=""my-3""/>

                    <div class=""row"">
                        <div class=""col-md-6"">
                            <label class=""form-label fw-semibold"">Difficulty</label>
                            ");
#nullable restore
#line (218,29)-(218,142) 1 "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
       Write(Html.DropDownList("ai_difficulty", (IEnumerable<SelectListItem>)ViewBag.Difficulties, "Any (mixed)", new { @class = "form-select" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                        </div>
                    </div>
                </div>
                <div class=""modal-footer border-0 bg-light"">
                    <button type=""button"" class=""btn btn-outline-secondary rounded-pill px-4"" data-bs-dismiss=""modal"">Cancel</button>
                    <button type=""button"" id=""generateAIBtn"" class=""btn btn-primary rounded-pill px-4"">
                        <i class=""fa-solid fa-robot me-1""></i>Create Test &amp; Generate Questions
                    </button>
                </div>
            </div>
        </div>
    </div>

    ");
            DefineSection("Scripts", async() => {
                WriteLiteral("\n");
#nullable restore
#line (237,6)-(291,8) "c:\Users\devuser\source\repos\PersonaCare\PersonaCare_ASP.NET_CORE_MVC_Web_App(v3)\PersonaCare_ASP.NETCore_MVC_Web_App\Web\Views\Tests\Create.cshtml"
await Html.RenderPartialAsync("_ValidationScriptsPartial");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"    
    <script>
        // Validate passing marks <= total marks
        document.getElementById('TotalMarks').addEventListener('change', validateMarks);
        document.getElementById('PassingMarks').addEventListener('change', validateMarks);

        function validateMarks() {
            const totalMarks = parseInt(document.getElementById('TotalMarks').value) || 0;
            const passingMarks = parseInt(document.getElementById('PassingMarks').value) || 0;
            
            if (passingMarks > totalMarks) {
                Toast.warning('Passing marks cannot exceed total marks!', { duration: 4000 });
                document.getElementById('PassingMarks').value = totalMarks;
            }
        }

        // Form validation before submit
        document.getElementById('createTestForm').addEventListener('submit', function(e) {
            const totalMarks = parseInt(document.getElementById('TotalMarks').value) || 0;
            const passingMarks = parseInt(document.getElementById('PassingMark");
            WriteLiteral(@"s').value) || 0;
            
            if (totalMarks <= 0) {
                e.preventDefault();
                Toast.error('Total marks must be greater than 0');
                return false;
            }
            
            if (passingMarks > totalMarks) {
                e.preventDefault();
                Toast.warning('Passing marks cannot exceed total marks!');
                return false;
            }
        });
        
        // Initialize CanAttempt controls
        document.addEventListener('DOMContentLoaded', function() {
            updateCanAttemptStatus();
            
            // Add event listeners for dynamic updates
            const activeCheckbox = document.getElementById('IsActive');
            if (activeCheckbox) {
                activeCheckbox.addEventListener('change', updateCanAttemptStatus);
            }
            
            document.getElementById('startDateInput').addEventListener('change', updateCanAttemptStatus);
            document.getElementById('endD");
            WriteLiteral(@"ateInput').addEventListener('change', updateCanAttemptStatus);
            document.getElementById('maxAttemptsInput').addEventListener('change', updateCanAttemptStatus);
            
            // Preset: Available Immediately
            document.getElementById('setAvailableNow').addEventListener('click', function() {
                document.getElementById('startDateInput').value = '';
                document.getElementById('endDateInput').value = '';
                document.getElementById('maxAttemptsInput').value = '0';
                document.getElementById('durationInput').value = '';
                if (document.getElementById('IsActive')) {
                    document.getElementById('IsActive').checked = true;
                }
                updateCanAttemptStatus();
                Toast.success('Set to: Available immediately with unlimited attempts');
            });
            
            // Preset: Scheduled Quiz
            document.getElementById('setScheduledQuiz').addEventListener('c");
            WriteLiteral(@"lick', function() {
                const now = new Date();
                const tomorrow = new Date(now);
                tomorrow.setDate(tomorrow.getDate() + 1);
                const nextWeek = new Date(now);
                nextWeek.setDate(nextWeek.getDate() + 7);
                
                document.getElementById('startDateInput').value = formatDateTimeLocal(tomorrow);
                document.getElementById('endDateInput').value = formatDateTimeLocal(nextWeek);
                document.getElementById('maxAttemptsInput').value = '2';
                document.getElementById('durationInput').value = '30';
                if (document.getElementById('IsActive')) {
                    document.getElementById('IsActive').checked = true;
                }
                updateCanAttemptStatus();
                Toast.success('Set to: Scheduled quiz (tomorrow to next week, 2 attempts, 30 min)');
            });
            
            // Preset: Practice Mode
            document.getElementById('setP");
            WriteLiteral(@"racticeMode').addEventListener('click', function() {
                document.getElementById('startDateInput').value = '';
                document.getElementById('endDateInput').value = '';
                document.getElementById('maxAttemptsInput').value = '0';
                document.getElementById('durationInput').value = '';
                if (document.getElementById('IsActive')) {
                    document.getElementById('IsActive').checked = true;
                }
                // Set test type to Practice if available
                const testTypeSelect = document.getElementById('TestType');
                if (testTypeSelect) {
                    if (testTypeSelect.tomselect) { testTypeSelect.tomselect.setValue('Practice'); } else { testTypeSelect.value = 'Practice'; }
                }
                updateCanAttemptStatus();
                Toast.success('Set to: Practice mode (unlimited attempts, always available)');
            });
            
            // Preset: Final Exam
       ");
            WriteLiteral(@"     document.getElementById('setFinalExam').addEventListener('click', function() {
                const now = new Date();
                const examStart = new Date(now);
                examStart.setDate(examStart.getDate() + 14); // 2 weeks from now
                const examEnd = new Date(examStart);
                examEnd.setHours(examEnd.getHours() + 24); // 24 hour window
                
                document.getElementById('startDateInput').value = formatDateTimeLocal(examStart);
                document.getElementById('endDateInput').value = formatDateTimeLocal(examEnd);
                document.getElementById('maxAttemptsInput').value = '1';
                document.getElementById('durationInput').value = '120';
                if (document.getElementById('IsActive')) {
                    document.getElementById('IsActive').checked = true;
                }
                // Set test type to Exam if available
                const testTypeSelect = document.getElementById('TestType');
       ");
            WriteLiteral(@"         if (testTypeSelect) {
                    if (testTypeSelect.tomselect) { testTypeSelect.tomselect.setValue('Exam'); } else { testTypeSelect.value = 'Exam'; }
                }
                updateCanAttemptStatus();
                Toast.success('Set to: Final exam (1 attempt, 24hr window in 2 weeks, 120 min)');
            });
        });
        
        function formatDateTimeLocal(date) {
            const year = date.getFullYear();
            const month = String(date.getMonth() + 1).padStart(2, '0');
            const day = String(date.getDate()).padStart(2, '0');
            const hours = String(date.getHours()).padStart(2, '0');
            const minutes = String(date.getMinutes()).padStart(2, '0');
            return `${year}-${month}-${day}T${hours}:${minutes}`;
        }
        
        // Update CanAttempt status indicator
        function updateCanAttemptStatus() {
            const isActive = document.getElementById('IsActive') ? document.getElementById('IsActive').checked : true;
");
            WriteLiteral(@"            const startDate = document.getElementById('startDateInput').value;
            const endDate = document.getElementById('endDateInput').value;
            const maxAttempts = parseInt(document.getElementById('maxAttemptsInput').value) || 0;
            
            const now = new Date();
            let canAttempt = true;
            let statusText = 'can currently attempt';
            let badgeClass = 'bg-success';
            let badgeText = 'Available';
            let badgeIcon = 'fa-check-circle';
            
            // Check if active
            if (!isActive) {
                canAttempt = false;
                statusText = 'CANNOT attempt (test will be inactive)';
                badgeClass = 'bg-danger';
                badgeText = 'Inactive';
                badgeIcon = 'fa-times-circle';
            }
            // Check if dates are valid
            else if (startDate && endDate && new Date(startDate) >= new Date(endDate)) {
                canAttempt = false;
                statusText = 'CANNOT attempt (end date must be after start date)';
                badgeClass = 'bg-danger';
                badgeText = 'Invalid ");
            WriteLiteral(@"Dates';
                badgeIcon = 'fa-exclamation-triangle';
            }
            // Check start date
            else if (startDate && new Date(startDate) > now) {
                canAttempt = false;
                const startDateTime = new Date(st");
            WriteLiteral(@"artDate);
                const daysUntil = Math.ceil((startDateTime - now) / (1000 * 60 * 60 * 24));
                statusText = `CANNOT attempt yet (starts in ${daysUntil} day${daysUntil !== 1 ? 's' : ''})`;
                badgeClass = 'bg-warning text-dark';
                badgeText = 'Scheduled';
                badgeIcon = 'fa-clock';
            }
            // Check end date
            else if (endDate && new Date(endDate) < now) {
                canAttempt = false;
                statusText = 'CANNOT attempt (already expired)';
                badgeClass = 'bg-danger';
                badgeText = 'Expired';
                badgeIcon = 'fa-exclamation-circle';
            }
            
            // Update UI
            const statusElement = document.getElementById('canAttemptStatus');
            const badgeElement = document.getElementById('canAttemptBadge');

            if (statusElement && badgeElement) {
                statusElement.textContent = statusText;
                badgeElement.className = `badge ${badgeClass} fs-6`;
                badgeElement.innerHTML = `<i class=""fas ${badgeIcon} me-1""></i>${badgeText}`;

                // Update parent alert
                const alertDiv = statusElement.closest('.alert');
                if (alertDiv) {
                    if (canAttempt) {
                        alertDiv.className = 'alert alert-success border-success mb-4';
                    } else {
                        alertDiv.className = 'alert alert-warning border-warning mb-4';
                    }
                }
            }
        }

        // ── AI Questions ───────────");
            WriteLiteral(@"─────────────────────────────────────────────
        function updateTotal() {
            const total = ['ai_mc', 'ai_tf', 'ai_short', 'ai_essay', 'ai_matching']
                .reduce((sum, id) => sum + (parseInt(document.getElementById(id).value) || 0), 0);
            document.querySelector('#ai_total strong').textContent = total;
        }
        ['ai_mc', 'ai_tf', 'ai_short', 'ai_essay', 'ai_matching'].forEach(id => document.getElementById(id).addEventListener('input', updateTotal));

        document.getElementById('createWithAIBtn').addEventListener('click', function () {
            const moduleId = document.getElementById('ModuleId').value;
            const title = document.getElementById('Title').value.trim();
            if (!moduleId) {
                Toast.warning('Please select a module before generating AI questions.');
                document.getElementById('ModuleId').focus();
                return;
            }
            if (!title) {
                Toast.warning('Please enter a test title before generating AI questions.');
                document.getElementById('Title').focus();
                return;
            }
            new");
            WriteLiteral(@" bootstrap.Modal(document.getElementById('aiQuestionsModal')).show();
        });

        document.getElementById('generateAIBtn').addEventListener('click', async function () {
            const context = document.getElementById('ai_context').value.trim();
            if (!context) {
                document.getElementById('ai_context').classList.add('is-invalid');
                return;
            }
            document.getElementById('ai_context').classList.remove('is-invalid');

            const mc    = parseInt(document.getElementById('ai_mc').value)    || 0;
            const tf    = parseInt(document.getElementById('ai_tf').value)    || 0;
            const short = parseInt(document.getElementById('ai_short').value) || 0;
            const essay = parseInt(document.getElementById('ai_essay').value) || 0;
            const matching = parseInt(document.getElementById('ai_matching').value) || 0;
            const total = mc + tf + short + essay + matching;

            if (total === 0) {
              ");
            WriteLiteral(@"  Toast.warning('Please specify at least one question.');
                return;
            }

            // Build question types list
            const questionTypes = [];
            for (let i = 0; i < mc;    i++) questionTypes.push('MultipleChoice');
            for (let i = 0; i < tf;    i++) questionTypes.push('TrueFalse');
            for (let i = 0; i < short; i++) questionTypes.push('ShortAnswer');
            for (let i = 0; i < essay; i++) questionTypes.push('Essay');
            for (let i = 0; i < matching; i++) questionTypes.push('Matching');

            const moduleId   = document.getElementById('ModuleId').value;
            const title      = document.getElementById('Title').value.trim();
            const testType   = document.getElementById('TestType').value;
            const difficulty = document.getElementById('ai_difficulty').value;

            const btn = this;
            btn.disabled = true;
            btn.innerHTML = '<span class=""spinner-border spinner-border-sm me-2""></span>");
            WriteLiteral(@"Creating test &amp; generating questions...';

            try {
                const response = await fetch('/api/AIAssessment/generate', {
                    method: 'POST',
                    headers: { 'Content-Type': 'application/json' },
                    body: JSON.stringify({
                        studyMaterialId: '00000000-0000-0000-0000-000000000000',
                        studyMaterialTitle: title,
                        moduleId: moduleId,
                        assessmentType: testType,
                        assessmentTitle: title,
                        testContext: context,
                        numberOfQuestions: total,
                        difficultyLevel: difficulty,
                        questionTypes: questionTypes
                    })
                });

                const result = await response.json();

                if (!response.ok) throw new Error(result.message || 'Failed to generate questions');

                bootstrap.Modal.getInstance(document.getE");
            WriteLiteral(@"lementById('aiQuestionsModal')).hide();
                Toast.success(`Test created with ${result.questionCount} AI-generated question(s)!`);
                setTimeout(() => window.location.href = `/Tests/Details/${result.testId}`, 1500);

            } catch (error) {
                Toast.error('Error: ' + error.message);
                btn.disabled = false;
                btn.innerHTML = '<i class=""fas fa-robot me-1""></i>Create Test &amp; Generate Questions';
            }
        });
    </script>
");
            }
            );
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Models.Test> Html { get; private set; }
    }
}
#pragma warning restore 1591

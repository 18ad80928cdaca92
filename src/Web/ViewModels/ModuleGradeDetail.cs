/*
 * One module's grade summary; ModulePercentage is stored, not derived, so fillers must keep it
 * consistent.
 */
using Models;

namespace Web.ViewModels
{
    public class ModuleGradeDetail
    {
        public Module Module { get; set; } = new Module();
        public decimal ModuleScore { get; set; }
        public decimal ModuleTotalPossible { get; set; }
        public decimal ModulePercentage { get; set; }
        public int TestsCompleted { get; set; }
        public int TotalTests { get; set; }
    }
}

/*
 * Ranks action plan priority as A, B or C, numbered one to three.
 */
namespace DralaVio.Core.Modules
{
    public enum ActionPlanPriority { A=1, B=2, C=3 }
}

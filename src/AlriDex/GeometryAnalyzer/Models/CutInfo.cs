/*
 * Declares CutInfo, a member-less class that cut precollectors return lists of.
 */
namespace AlriDex.GeometryAnalyzer.Models;

public class CutInfo
{
}

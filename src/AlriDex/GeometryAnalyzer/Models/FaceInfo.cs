/*
 * Declares FaceInfo, a member-less class passed in lists to cut precollectors.
 */
namespace AlriDex.GeometryAnalyzer.Models;

public class FaceInfo
{
}

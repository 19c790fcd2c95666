/*
 * Declares IParsedElement, a member-less interface that cut precollectors take as input.
 */
namespace AlriDex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}

/*
 * Implements the cut precollector with no analysis: CollectPossibleCuts ignores both arguments and
 * returns whatever list is stored in Cuts, empty unless assigned.
 */
using System.Collections.Generic;
using BelneRio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BelneRio.GeometryAnalyzer.Models;

namespace BelneRio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{

    public List<CutInfo> Cuts { get; set; } = new();

    /// <summary>
    /// Returns the Cuts instance itself, so changes a caller makes to the result also change Cuts.
    /// </summary>
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur) => Cuts;
}

/*
 * Picks the element with the largest selected key; when keys tie, the earliest such element wins.
 */
namespace BelneRio.Revit.SmartDetails.Extensions;

public static class EnumerableExtensions
{
    public static T? GetMax<T, TCompare>(this IEnumerable<T> sequence, Func<T, TCompare> comparer) where TCompare : IComparable<TCompare>
    {
        return sequence.Aggregate((i1, i2) =>
        {
            // A result of ">= 0" keeps the running best i1 on ties.
            return comparer(i1).CompareTo(comparer(i2)) >= 0 ? i1 : i2;
        });
    }
}

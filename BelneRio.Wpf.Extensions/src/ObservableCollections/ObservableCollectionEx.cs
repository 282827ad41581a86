/*
 * Adds no members to ObservableCollection<T>, so it behaves as its base.
 */
using System.Collections.ObjectModel;

namespace BelneRio.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}

using BelneRio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Prism.Events;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;

/// <summary>
/// A class to wrap <see cref="PubSubEvent{TPayload}"/> for when a <see cref="CustomConnectionBase"/> is added or removed from it's parent, so that the UI can reflect the current state of the data properly
/// </summary>
public class TopCoverBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
{
}

/// <summary>
/// A class to wrap <see cref="PubSubEvent{TPayload}"/> for when a <see cref="CustomConnectionBase"/> is added or removed from it's parent, so that the UI can reflect the current state of the data properly
/// </summary>
public class BottomPadBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
{
}

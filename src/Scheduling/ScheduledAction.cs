/*
 * Lists schedulable actions; None comes first, so it is the default value.
 */
namespace sfvip_player.Scheduling
{
    public enum ScheduledAction
    {
        None,

        StartRecording,

        StopRecording
    }
}

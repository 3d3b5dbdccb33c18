/*
 * Numbers the four wizard steps from 1; GetNextStep advances them.
 */
namespace Setup1
{
    public enum Step
    {
        Notice = 1,
        SelectInfo = 2,
        Install = 3,
        Complete = 4
    }
}

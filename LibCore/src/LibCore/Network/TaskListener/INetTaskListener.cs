/*
 * Declares callbacks for a task's start and for its finished raw reply, whose type the caller
 * chooses.
 */
namespace LibCore.Network.TaskListener
{
    public interface INetTaskListener
    {
        void onTaskStart(INetTask task);
        void onTaskDone<NetResposeRawType>(NetResposeRawType respMsg);
    }
}

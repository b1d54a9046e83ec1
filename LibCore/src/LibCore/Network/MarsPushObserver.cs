/*
 * Declares two push contracts: one takes a decoded protobuf message with its command id and
 * options, and the other takes the raw payload bytes for a command id.
 */
using System.Collections.Generic;
using Google.Protobuf;

namespace LibCore.Network
{
    public interface IMarsPushObserver
    {
        void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt);
    }

    public interface IMarsPushDataTransporter
    {
        void DoDataTransporter(int cmd_id, byte[] msgPayload);
    }
}

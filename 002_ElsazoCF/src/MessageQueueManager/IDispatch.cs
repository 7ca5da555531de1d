/*
 * Declares one method through which an implementer receives a message as raw bytes.
 */
namespace Elsazo.CF.MessageQueueManager
{
    public interface IDispatch
    {
        void HandleMessage(byte[] payload);
    }
}

/*
 * Holds a queue name, a queue path and a dispatch class name. The constructor sets all three once,
 * and read-only properties return them unchanged.
 */
namespace Elsazo.CF.MessageQueueManager
{
    public class QueueParms
    {
        private string _queueName;
        private string _queuePath;
        private string _dispatchClassName;
        public QueueParms(string queueName, string queuePath, string dispatchClassName)
        {
            _queueName = queueName;
            _queuePath = queuePath;
            _dispatchClassName = dispatchClassName;
        }

        public string QueueName
        {
            get { return _queueName; }
        }
        public string QueuePath
        {
            get { return _queuePath; }
        }
        /// <summary>
        /// Exposed under the name DistpatchClassName and returns the dispatchClassName passed to
        /// the constructor.
        /// </summary>
        public string DistpatchClassName
        {
            get { return _dispatchClassName; }
        }
    }

}

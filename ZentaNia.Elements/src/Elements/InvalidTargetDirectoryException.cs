/*
 * Exception that records the path of a folder rejected as the target of an operation. The
 * constructors that take a path use a fixed message. The class is serializable and has the
 * standard serialization constructor.
 */
namespace ZentaNia.Elements
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

    [Serializable]
    public class InvalidTargetDirectoryException : Exception
    {
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        private const string myMessage = "Invalid target for specified operation";

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected InvalidTargetDirectoryException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public InvalidTargetDirectoryException()
        {
        }

        public InvalidTargetDirectoryException(string path)
            : base(myMessage)
        {
            Folder = path;
        }

        public InvalidTargetDirectoryException(string path, Exception inner)
            : base(myMessage, inner)
        {
            Folder = path;
        }

        /// <summary>
        /// Folder is null after the parameterless constructor. It is also null after
        /// deserialization, because GetObjectData does not store it.
        /// </summary>
        public string Folder { get; private set; }
    }
}

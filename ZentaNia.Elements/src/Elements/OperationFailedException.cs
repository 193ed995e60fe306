/*
 * Exception carrying a FailMessage made of a What text and a Fix text. What becomes the
 * exception's Message, and the whole pair stays in Details. Serialization writes both texts under
 * the keys what and fix, and the private constructor reads them back.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  /// <summary>
  /// C#-er's swiss knife exception.
  /// </summary>
  [Serializable]
  public sealed class OperationFailedException : Exception {

    private OperationFailedException(SerializationInfo info, StreamingContext ctx) : base(info, ctx) {
      Details = new FailMessage(info.GetString("what"), info.GetString("fix"));
    }
    /// <summary>
    /// Details is set in every constructor, this one included, so it is never left null.
    /// </summary>
    public OperationFailedException() {
      Details = new FailMessage(string.Empty, string.Empty);
    }
    /// <summary>
    /// Constructors taking a plain message use it as What and leave Fix empty.
    /// </summary>
    public OperationFailedException(string message)
      : this(new FailMessage(message, string.Empty)) {
    }
    public OperationFailedException(string message, Exception inner)
      : this(new FailMessage(message, string.Empty), inner) {
    }
    public OperationFailedException(FailMessage msg)
      : base(GetWhatMessageOf(msg)) {
      Details = msg;
    }
    public OperationFailedException(FailMessage msg, Exception inner)
      : base(GetWhatMessageOf(msg), inner) {
      Details = msg;
    }

    /// <summary>
    /// Runs inside the base constructor call, so a null msg is rejected before its What is read.
    /// </summary>
    private static string GetWhatMessageOf(FailMessage msg) {
      Contract.IsNotNull(msg);
      return msg.What;
    }

    /// <summary>
    /// The key names must match the ones read by the private constructor. Writing them before the
    /// base data keeps Details recoverable after deserialization.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      Contract.IsNotNull(info);
      info.AddValue("what", Details.What);
      info.AddValue("fix", Details.Fix);
      base.GetObjectData(info, context);
    }
    public FailMessage Details { get; private set; }
  }
}

/*
 * Provides a disposable scope that opens a protocol section when constructed and closes it on
 * Dispose. It also defines the leaf protocol entry, which can carry one FailMessage, and the
 * message type holding What and Fix texts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  public sealed class ProtocolSectionScope : IDisposable
  {
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public ProtocolSectionScope(Protocol protocol, string message)
    {
      Contract.IsNotNull(protocol);
      Contract.IsNotNull(message);
      (_p = protocol).OpenSection(message);
    }

    public void Dispose()
    {
      if(_p != null)
      {
        _p.CloseSection();
        // Clearing the reference turns repeated Dispose calls into no-ops, so the section is
        // closed only once.
        _p = null;
        GC.SuppressFinalize(this);
      }
    }

    private Protocol _p;
  }

  public class ProtocolEntry : ProtocolEntryBase
  {
    public ProtocolEntry(string message, DateTime moment)
    {
      Message = message;
      Time = moment;
    }

    public ProtocolEntry(string msg)
      : this(msg, DateTime.Now)
    {
    }

    public bool IsFailed { get; protected set; }

    public FailMessage Details { get; protected set; }

    public void AttachError(FailMessage err)
    {
      // An entry accepts a single error. A second AttachError throws, and Protocol.WriteError
      // reaches this when the last entry has already failed.
      if(IsFailed)
      {
        throw new InvalidOperationException();
      }
      IsFailed = true;
      Details = err;
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public override object Accept(IProtocolEntryVisitor visitor)
    {
      Contract.IsNotNull(visitor);
      return visitor.Visit(this);
    }
  }

  public class FailMessage
  {
    public FailMessage(string what, string fix)
    {
      What = what;
      Fix = fix;
    }

    public string What { get; private set; }

    public string Fix { get; private set; }
  }
}

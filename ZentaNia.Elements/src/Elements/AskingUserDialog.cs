/*
 * Defines the protocol entry tree. The base type carries a time, a message and visitor dispatch.
 * The composite entry collects children until it is marked complete, after which AddEntry throws
 * InvalidOperationException. Completion is the moment Complete was last called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  public abstract class ProtocolEntryBase
  {
    public abstract object Accept(IProtocolEntryVisitor visitor);

    public DateTime Time { get; protected set; }

    public string Message { get; protected set; }
  }

  public class ComplexProtocolEntry : ProtocolEntryBase
  {
    public ComplexProtocolEntry(string message, DateTime dt)
    {
      Message = message;
      Time = dt;
    }

    public ComplexProtocolEntry(string message)
      : this(message, DateTime.Now)
    {
    }

    public bool IsCompleted
    {
      get { return CompletedAt.HasValue; }
    }

    public DateTime? CompletedAt { get; protected set; }

    public IList<ProtocolEntryBase> Children
    {
      // Callers get a read-only wrapper over the live list, so they see later additions but can
      // add only through AddEntry.
      get { return _children.AsReadOnly(); }
    }

    public void AddEntry(ProtocolEntryBase newChild)
    {
      if(IsCompleted)
      {
        throw new InvalidOperationException();
      }

      _children.Add(newChild);
    }

    public void Complete()
    {
      CompletedAt = DateTime.Now;
    }

    private List<ProtocolEntryBase> _children = new List<ProtocolEntryBase>();

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public override object Accept(IProtocolEntryVisitor visitor)
    {
      Contract.IsNotNull(visitor);
      return visitor.Visit(this);
    }
  }
}

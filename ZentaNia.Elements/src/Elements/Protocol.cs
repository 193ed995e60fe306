/*
 * Builds a nested log in which the protocol itself is the root composite entry. A stack of open
 * sections decides where new entries go, and its top receives writes and errors. OpenSection adds
 * a composite child to the current section and pushes it, while CloseSection pops and completes
 * it, so the two calls must pair up. Errors attach to the last entry of the current section.
 * HasError and FindError walk the tree with a visitor that stops at the first failed entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  public class Protocol : ComplexProtocolEntry
  {
    private Stack<ComplexProtocolEntry> _currentEntryStack;

    private ComplexProtocolEntry CurrentEntry
    {
      get { return _currentEntryStack.Peek(); }
    }

    private Protocol(string caption)
      : base(caption)
    {
      _currentEntryStack = new Stack<ComplexProtocolEntry>();
      // The root is pushed first, so entries written while no section is open go straight into the
      // protocol.
      _currentEntryStack.Push(this);
    }

    public static Protocol Open(string title)
    {
      return new Protocol(title) {Time = DateTime.Now};
    }

    public void Close()
    {
      CompletedAt = DateTime.Now;
    }

    public void OpenSection(string message)
    {
      var newEntry = new ComplexProtocolEntry(message);
      CurrentEntry.AddEntry(newEntry);
      _currentEntryStack.Push(newEntry);
    }

    public void CloseSection()
    {
      // Each call must match an earlier OpenSection. Popping the root removes the protocol itself,
      // and any later write then peeks an empty stack, which throws.
      _currentEntryStack.Pop().Complete();
    }

    public void WriteEntry(string message)
    {
      CurrentEntry.AddEntry(new ProtocolEntry(message));
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public void WriteError(FailMessage err)
    {
      Contract.IsNotNull(err);
      var childs = CurrentEntry.Children;
      var count = childs.Count;

      // With no children yet, the error text becomes a new entry so that there is something to
      // attach to. For example, in an empty section one entry is written with err.What, and count
      // 1 selects it at index 0, because childs is a live view.
      if(count <= 0)
      {
        WriteEntry(err.What);
        count = 1;
      }

      var curEntry = childs[count - 1] as ProtocolEntry;
      curEntry.AttachError(err);
    }

    public bool HasError
    {
      get
      {
        var ef = new ErrorFinder();
        this.Accept(ef);

        return ef.IsErrorFound;
      }
    }

    public FailMessage FindError()
    {
      var ef = new ErrorFinder();
      this.Accept(ef);

      return ef.Details;
    }

    /// <summary>
    /// Симпл обходчик
    /// </summary>
    private class ErrorFinder : IProtocolEntryVisitor
    {
      public FailMessage Details { get; private set; }

      public bool IsErrorFound
      {
        get { return errorFound; }
      }

      private bool errorFound;

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
        MessageId = "0")]
      public object Visit(ComplexProtocolEntry complexProtocolEntry)
      {
        Contract.IsNotNull(complexProtocolEntry);
        foreach(var x in complexProtocolEntry.Children)
        {
          x.Accept(this);
          // Breaking at the first hit keeps Details on the earliest failed entry in depth-first
          // order. Enclosing sections also break when the inner visit returns.
          if(IsErrorFound)
          {
            break;
          }
        }

        return null;
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
        MessageId = "0")]
      public object Visit(ProtocolEntry protocolEntry)
      {
        Contract.IsNotNull(protocolEntry);
        if(protocolEntry.IsFailed)
        {
          errorFound = true;
          Details = protocolEntry.Details;
        }

        return null;
      }
    }
  }
}

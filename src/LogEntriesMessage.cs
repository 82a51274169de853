using pb = global::Google.Protobuf;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace WindowsFirewallControl {
  [DebuggerDisplay("{ToString(),nq}")]
  public sealed class LogEntriesMessage : pb::IMessage<LogEntriesMessage>
      , pb::IDeepCloneable<LogEntriesMessage>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<LogEntriesMessage> _parser = new pb::MessageParser<LogEntriesMessage>(() => new LogEntriesMessage());
    private pb::UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static pb::MessageParser<LogEntriesMessage> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static pb::Reflection.MessageDescriptor Descriptor {
      get { return WfcReflection.Descriptor.MessageTypes[11]; }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public LogEntriesMessage() {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public LogEntriesMessage(LogEntriesMessage other) : this() {
      logEntries_ = other.logEntries_;
      direction_ = other.direction_;
      eventId_ = other.eventId_;
      skipMulticast_ = other.skipMulticast_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public LogEntriesMessage Clone() {
      return new LogEntriesMessage(this);
    }

    /// <summary>Field number for the "logEntries" field.</summary>
    public const int LogEntriesFieldNumber = 1;
    private int logEntries_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int LogEntries {
      get { return logEntries_; }
      set {
        logEntries_ = value;
      }
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 2;
    private int direction_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    /// <summary>Field number for the "eventId" field.</summary>
    public const int EventIdFieldNumber = 3;
    private int eventId_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
      }
    }

    /// <summary>Field number for the "skipMulticast" field.</summary>
    public const int SkipMulticastFieldNumber = 4;
    private bool skipMulticast_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool SkipMulticast {
      get { return skipMulticast_; }
      set {
        skipMulticast_ = value;
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as LogEntriesMessage);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(LogEntriesMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LogEntries != other.LogEntries) return false;
      if (Direction != other.Direction) return false;
      if (EventId != other.EventId) return false;
      if (SkipMulticast != other.SkipMulticast) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (LogEntries != 0) hash ^= LogEntries.GetHashCode();
      if (Direction != 0) hash ^= Direction.GetHashCode();
      if (EventId != 0) hash ^= EventId.GetHashCode();
      if (SkipMulticast != false) hash ^= SkipMulticast.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (LogEntries != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(LogEntries);
      }
      if (Direction != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Direction);
      }
      if (EventId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EventId);
      }
      if (SkipMulticast != false) {
        output.WriteRawTag(32);
        output.WriteBool(SkipMulticast);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (LogEntries != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LogEntries);
      }
      if (Direction != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
      }
      if (EventId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
      }
      if (SkipMulticast != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(LogEntriesMessage other) {
      if (other == null) {
        return;
      }
      if (other.LogEntries != 0) {
        LogEntries = other.LogEntries;
      }
      if (other.Direction != 0) {
        Direction = other.Direction;
      }
      if (other.EventId != 0) {
        EventId = other.EventId;
      }
      if (other.SkipMulticast != false) {
        SkipMulticast = other.SkipMulticast;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            LogEntries = input.ReadInt32();
            break;
          }
          case 16: {
            Direction = input.ReadInt32();
            break;
          }
          case 24: {
            EventId = input.ReadInt32();
            break;
          }
          case 32: {
            SkipMulticast = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}

using pb = global::Google.Protobuf;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace WindowsFirewallControl {
  [DebuggerDisplay("{ToString(),nq}")]
  public sealed class ShellInfoMessage : pb::IMessage<ShellInfoMessage>
      , pb::IDeepCloneable<ShellInfoMessage>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ShellInfoMessage> _parser = new pb::MessageParser<ShellInfoMessage>(() => new ShellInfoMessage());
    private pb::UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static pb::MessageParser<ShellInfoMessage> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static pb::Reflection.MessageDescriptor Descriptor {
      get { return WfcReflection.Descriptor.MessageTypes[9]; }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ShellInfoMessage() {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ShellInfoMessage(ShellInfoMessage other) : this() {
      allowText_ = other.allowText_;
      blockText_ = other.blockText_;
      path_ = other.path_;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ShellInfoMessage Clone() {
      return new ShellInfoMessage(this);
    }

    /// <summary>Field number for the "allowText" field.</summary>
    public const int AllowTextFieldNumber = 1;
    private string allowText_ = "";
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string AllowText {
      get { return allowText_; }
      set {
        allowText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "blockText" field.</summary>
    public const int BlockTextFieldNumber = 2;
    private string blockText_ = "";
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string BlockText {
      get { return blockText_; }
      set {
        blockText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "path" field.</summary>
    public const int PathFieldNumber = 3;
    private string path_ = "";
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Path {
      get { return path_; }
      set {
        path_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 4;
    private bool state_;
    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ShellInfoMessage);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(ShellInfoMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllowText != other.AllowText) return false;
      if (BlockText != other.BlockText) return false;
      if (Path != other.Path) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (AllowText.Length != 0) hash ^= AllowText.GetHashCode();
      if (BlockText.Length != 0) hash ^= BlockText.GetHashCode();
      if (Path.Length != 0) hash ^= Path.GetHashCode();
      if (State != false) hash ^= State.GetHashCode();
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
      if (AllowText.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(AllowText);
      }
      if (BlockText.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(BlockText);
      }
      if (Path.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Path);
      }
      if (State != false) {
        output.WriteRawTag(32);
        output.WriteBool(State);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (AllowText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllowText);
      }
      if (BlockText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BlockText);
      }
      if (Path.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Path);
      }
      if (State != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(ShellInfoMessage other) {
      if (other == null) {
        return;
      }
      if (other.AllowText.Length != 0) {
        AllowText = other.AllowText;
      }
      if (other.BlockText.Length != 0) {
        BlockText = other.BlockText;
      }
      if (other.Path.Length != 0) {
        Path = other.Path;
      }
      if (other.State != false) {
        State = other.State;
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
          case 10: {
            AllowText = input.ReadString();
            break;
          }
          case 18: {
            BlockText = input.ReadString();
            break;
          }
          case 26: {
            Path = input.ReadString();
            break;
          }
          case 32: {
            State = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace WindowsFirewallControl {

  /// <summary>Holder for reflection information generated from Proto/wfc.proto</summary>
  public static partial class WfcReflection {

    #region Descriptor
    /// <summary>
    /// Assigned exactly once, at the end of the static constructor, and never written again.
    /// Because the class has a static constructor, the runtime completes it before any static
    /// member is used, so no caller can observe this field as null. If the constructor throws,
    /// every later access raises TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Read-only access to the fully linked descriptor: its enums and messages, each field's
    /// property binding, and the C# types and parsers registered below. Reading this property is
    /// also what can trigger the static constructor, so the first read pays the one-time cost of
    /// decoding and linking.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached instance without locking or re-checking. The runtime runs the static
      // constructor once per application domain and blocks concurrent first readers until it
      // finishes, so every thread sees the same, fully built descriptor.
      get { return descriptor; }
    }
    #endregion

    #region Generated file
    /// <summary>
    /// Runs once, before the first use of any static member of this class. It takes three steps in
    /// a required order: rebuild the descriptor bytes, resolve them against the Empty, Timestamp
    /// and wrapper descriptors from Google.Protobuf, then bind the result to the C# types. The
    /// dependency descriptors must already be available when the call is made, because the encoded
    /// file's references to those types are linked while the call runs.
    /// </summary>
    static WfcReflection() {
      // The string literals are joined in the order listed, then base64-decoded into the
      // serialized descriptor bytes. Every chunk is a fixed part of one continuous encoding.
      // Reordering, trimming or editing any piece changes the decoded bytes: that causes either a
      // FormatException here or a descriptor that no longer matches the types registered below.
      // Either failure escapes the static constructor and leaves the class permanently unusable in
      // that process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9Qcm90by93ZmMucHJvdG8SFldpbmRvd3NGaXJld2FsbENvbnRyb2waG2dv",
            "b2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxofZ29vZ2xlL3Byb3RvYnVmL3Rp",
            "bWVzdGFtcC5wcm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3Rv",
            "IokLCgRSdWxlEjIKBmFjdGlvbhgBIAEoDjIiLldpbmRvd3NGaXJld2FsbENv",
            "bnRyb2wuUnVsZUFjdGlvbhItCgdwcm9ncmFtGAIgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlN0cmluZ1ZhbHVlEjEKC2Rlc2NyaXB0aW9uGAMgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEjgKCWRpcmVjdGlvbhgEIAEoDjIl",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuUnVsZURpcmVjdGlvbhI0CgdlbmFi",
            "bGVkGAUgASgOMiMuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5SdWxlRW5hYmxl",
            "ZBIrCgVncm91cBgGIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1",
            "ZRI1Cg9pbnRlcmZhY2VfdHlwZXMYByABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWUSNQoPbG9jYWxfYWRkcmVzc2VzGAggASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlN0cmluZ1ZhbHVlEjEKC2xvY2FsX3BvcnRzGAkgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEgwKBG5hbWUYCiABKAkSEAoI",
            "bG9jYXRpb24YCyABKAUSEAoIcHJvdG9jb2wYDCABKAUSNgoQcmVtb3RlX2Fk",
            "ZHJlc3NlcxgNIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIy",
            "CgxyZW1vdGVfcG9ydHMYDiABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5n",
            "VmFsdWUSMgoMc2VydmljZV9uYW1lGA8gASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlEjcKEUljbXBUeXBlc0FuZENvZGVzGBAgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEgwKBGd1aWQYESABKAkSFgoOZWRn",
            "ZV90cmF2ZXJzYWwYEiABKAUSOQoTYXBwbGljYXRpb25fcGFja2FnZRgTIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRI6ChRhdXRob3JpemVk",
            "X2NvbXB1dGVycxgUIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1",
            "ZRI2ChBhdXRob3JpemVkX3VzZXJzGBUgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlEjYKEGxvY2FsX3VzZXJfb3duZXIYFiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuU3RyaW5nVmFsdWUSFAoMc2VjdXJlX2ZsYWdzGBcgASgF",
            "Eh8KF2hhc19leHRlbmRlZF9wcm9wZXJ0aWVzGBggASgIEhQKDGlzX3JlYWRf",
            "b25seRgZIAEoCBISCgppc19pbnZhbGlkGBogASgIEiwKBnNvdXJjZRgbIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIyCg50aW1lX2dlbmVy",
            "YXRlZBgcIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASLwoKcHJv",
            "Y2Vzc19pZBgdIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlEhQK",
            "DGlzX2R1cGxpY2F0ZRgeIAEoCBJGCiBhcHBsaWNhdGlvbl9wYWNrYWdlX2Rp",
            "c3BsYXlfbmFtZRgfIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1",
            "ZRJDCh1sb2NhbF91c2VyX293bmVyX2Rpc3BsYXlfbmFtZRggIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZSJJChBBdWRpdE1vZGVNZXNzYWdl",
            "EjUKCmF1ZGl0X21vZGUYASABKA4yIS5XaW5kb3dzRmlyZXdhbGxDb250cm9s",
            "LkF1ZGl0TW9kZSJPChJJbmJvdW5kTW9kZU1lc3NhZ2USOQoMaW5ib3VuZF9t",
            "b2RlGAEgASgOMiMuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5JbmJvdW5kTW9k",
            "ZSIyCg9Mb2NrTW9kZU1lc3NhZ2USEAoIcGFzc3dvcmQYASABKAkSDQoFdmFs",
            "dWUYAiABKAgiQgoOUHJvZmlsZU1lc3NhZ2USMAoHcHJvZmlsZRgBIAEoDjIf",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuUHJvZmlsZSJcChZTZWN1cmVSdWxl",
            "c01vZGVNZXNzYWdlEkIKEXNlY3VyZV9ydWxlc19tb2RlGAEgASgOMicuV2lu",
            "ZG93c0ZpcmV3YWxsQ29udHJvbC5TZWN1cmVSdWxlc01vZGUiJAoRU3RyaW5n",
            "TGlzdE1lc3NhZ2USDwoHc3RyaW5ncxgBIAMoCSJRChNOb3RpZmljYXRpb25N",
            "ZXNzYWdlEjoKDG5vdGlmaWNhdGlvbhgBIAEoDjIkLldpbmRvd3NGaXJld2Fs",
            "bENvbnRyb2wuTm90aWZpY2F0aW9uIl0KG05vdGlmaWNhdGlvbkJlaGF2aW9y",
            "TWVzc2FnZRI+CghiZWhhdmlvchgBIAEoDjIsLldpbmRvd3NGaXJld2FsbENv",
            "bnRyb2wuTm90aWZpY2F0aW9uQmVoYXZpb3IiPwoJU2hlbGxEYXRhEg8KB2Nh",
            "cHRpb24YASABKAkSDgoGYWN0aW9uGAIgASgJEhEKCXNlcGFyYXRvchgDIAEo",
            "CCJRCgxTaGVsbE1lc3NhZ2USMgoHb3B0aW9ucxgBIAMoCzIhLldpbmRvd3NG",
            "aXJld2FsbENvbnRyb2wuU2hlbGxEYXRhEg0KBXN0YXRlGAIgASgIIjsKDFJ1",
            "bGVzTWVzc2FnZRIrCgVydWxlcxgBIAMoCzIcLldpbmRvd3NGaXJld2FsbENv",
            "bnRyb2wuUnVsZSJkChFMb2dFbnRyaWVzTWVzc2FnZRITCgtsb2dfZW50cmll",
            "cxgBIAEoBRIRCglkaXJlY3Rpb24YAiABKAUSDwoHZXZlbnRJZBgDIAEoBRIW",
            "Cg5za2lwX211bHRpY2FzdBgEIAEoCCJfCg9GaWxlRGF0YU1lc3NhZ2USDAoE",
            "cGF0aBgBIAEoCRIRCgl0ZW1wX3BhdGgYAiABKAkSKwoFcnVsZXMYAyADKAsy",
            "HC5XaW5kb3dzRmlyZXdhbGxDb250cm9sLlJ1bGUibwoMU2V0dGluZ3NEYXRh",
            "EgwKBG5hbWUYASABKAkSDAoEdHlwZRgCIAEoCRINCgV2YWx1ZRgDIAEoCRI0",
            "CgVzY29wZRgEIAEoDjIlLldpbmRvd3NGaXJld2FsbENvbnRyb2wuU2V0dGlu",
            "Z3NTY29wZSJcCg9TZXR0aW5nc01lc3NhZ2USNgoIc2V0dGluZ3MYASADKAsy",
            "JC5XaW5kb3dzRmlyZXdhbGxDb250cm9sLlNldHRpbmdzRGF0YRIRCglmaWxl",
            "X3BhdGgYAiABKAkiWQoNSW1wb3J0TWVzc2FnZRIPCgdzdWNjZXNzGAEgASgI",
            "EjcKC2ltcG9ydF90eXBlGAIgASgOMiIuV2luZG93c0ZpcmV3YWxsQ29udHJv",
            "bC5JbXBvcnRUeXBlIlAKEVJ1bGVSZXN1bHRNZXNzYWdlEg8KB3N1Y2Nlc3MY",
            "ASABKAgSKgoEcnVsZRgCIAEoCzIcLldpbmRvd3NGaXJld2FsbENvbnRyb2wu",
            "UnVsZSIsCgdQYWNrYWdlEhQKDHBhY2thZ2VfbmFtZRgBIAEoCRILCgNzaWQY",
            "AiABKAkiRAoPUGFja2FnZXNNZXNzYWdlEjEKCHBhY2thZ2VzGAEgAygLMh8u",
            "V2luZG93c0ZpcmV3YWxsQ29udHJvbC5QYWNrYWdlKkIKB1Byb2ZpbGUSCAoE",
            "SGlnaBAAEgoKBk1lZGl1bRABEgcKA0xvdxACEgwKCERpc2FibGVkEAMSCgoG",
            "Tm90U2V0EAQqQwoMTm90aWZpY2F0aW9uEhAKDE1vZGVEaXNhYmxlZBAAEhAK",
            "DE1vZGVMZWFybmluZxABEg8KC01vZGVEaXNwbGF5EAIqLgoNUnVsZURpcmVj",
            "dGlvbhIHCgNPdXQQABIGCgJJbhABEgwKCEJvdGhXYXlzEAIq1AEKFE5vdGlm",
            "aWNhdGlvbkJlaGF2aW9yEhIKDkJlaGF2aW9yTm90U2V0EAASEQoNQmVoYXZp",
            "b3JBbGxvdxACEhEKDUJlaGF2aW9yQmxvY2sQBBIWChJCZWhhdmlvckFsbG93",
            "QmxvY2sQBhIUChBCZWhhdmlvckRpc2FibGVkEAgSGQoVQmVoYXZpb3JBbGxv",
            "d0Rpc2FibGVkEAoSGQoVQmVoYXZpb3JCbG9ja0Rpc2FibGVkEAwSHgoaQmVo",
            "YXZpb3JBbGxvd0Jsb2NrRGlzYWJsZWQQDip0CgxSdWxlTG9jYXRpb24SBwoD",
            "QWxsEAASCgoGRG9tYWluEAESCwoHUHJpdmF0ZRACEhEKDURvbWFpblByaXZh",
            "dGUQAxIKCgZQdWJsaWMQBBIQCgxEb21haW5QdWJsaWMQBRIRCg1Qcml2YXRl",
            "UHVibGljEAYqWwoLSW5ib3VuZE1vZGUSEAoMSW5ib3VuZEFsbG93EAASEwoP",
            "SW5ib3VuZEFsbG93QWxsEAESEAoMSW5ib3VuZEJsb2NrEAISEwoPSW5ib3Vu",
            "ZEJsb2NrQWxsEAMqPwoJQXVkaXRNb2RlEggKBE5vbmUQABILCgdBbGxvd2Vk",
            "EAESCwoHQmxvY2tlZBACEg4KCkV2ZXJ5dGhpbmcQAypPCg9TZWN1cmVSdWxl",
            "c01vZGUSCgoGRGVsZXRlEAASCwoHRGlzYWJsZRABEhAKDERlbGV0ZUV4Y2Vw",
            "dBACEhEKDURpc2FibGVFeGNlcHQQAyoiCgpSdWxlQWN0aW9uEgkKBUFsbG93",
            "EAASCQoFQmxvY2sQASoeCgtSdWxlRW5hYmxlZBIHCgNZZXMQABIGCgJObxAB",
            "KicKCkltcG9ydFR5cGUSDAoIQ29tcGxldGUQABILCgdQYXJ0aWFsEAEqJQoN",
            "U2V0dGluZ3NTY29wZRIICgRVc2VyEAASCgoGR2xvYmFsEAEy+hYKCVJwY1Nl",
            "cnZlchJECglTdWJzY3JpYmUSGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1",
            "ZRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSQgoLVW5zdWJzY3JpYmUS",
            "Gy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZRoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRJBCgtHZXRMb2NrTW9kZRIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSQwoNR2V0U2VjdXJlQm9v",
            "dBIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoaLmdvb2dsZS5wcm90b2J1Zi5C",
            "b29sVmFsdWUSTAoKR2V0UHJvZmlsZRIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRomLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUHJvZmlsZU1lc3NhZ2USUwoR",
            "R2V0UmVzdG9yZVByb2ZpbGUSFi5nb29nbGUucHJvdG9idWYuRW1wdHkaJi5X",
            "aW5kb3dzRmlyZXdhbGxDb250cm9sLlByb2ZpbGVNZXNzYWdlEk8KGEdldFJl",
            "c3RvcmVQcm9maWxlVGltZW91dBIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRob",
            "Lmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlEk4KGEdldFJlc3RvcmVQcm9m",
            "aWxlRW5hYmxlZBIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoaLmdvb2dsZS5w",
            "cm90b2J1Zi5Cb29sVmFsdWUSYgoXUmVmcmVzaE5vdGlmaWNhdGlvbk1vZGUS",
            "Ky5XaW5kb3dzRmlyZXdhbGxDb250cm9sLk5vdGlmaWNhdGlvbk1lc3NhZ2Ua",
            "Gi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlElQKDkdldEluYm91bmRNb2Rl",
            "EhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GiouV2luZG93c0ZpcmV3YWxsQ29u",
            "dHJvbC5JbmJvdW5kTW9kZU1lc3NhZ2USUAoMR2V0QXVkaXRNb2RlEhYuZ29v",
            "Z2xlLnByb3RvYnVmLkVtcHR5GiguV2luZG93c0ZpcmV3YWxsQ29udHJvbC5B",
            "dWRpdE1vZGVNZXNzYWdlEkcKD0dldE1iYW1Mb2NhdGlvbhIWLmdvb2dsZS5w",
            "cm90b2J1Zi5FbXB0eRocLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRJK",
            "ChNHZXRGaXJld2FsbExvY2F0aW9uEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5",
            "GhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUSSQoTR2V0U2hlbGxJbnRl",
            "Z3JhdGlvbhIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoaLmdvb2dsZS5wcm90",
            "b2J1Zi5Cb29sVmFsdWUSSQoTR2V0U3RhcnRXaXRoV2luZG93cxIWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUS",
            "RQoPR2V0U2VjdXJlQWNjZXNzEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ghou",
            "Z29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJGChBHZXRTZWN1cmVQcm9maWxl",
            "EhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhouZ29vZ2xlLnByb3RvYnVmLkJv",
            "b2xWYWx1ZRJECg5HZXRTZWN1cmVSdWxlcxIWLmdvb2dsZS5wcm90b2J1Zi5F",
            "bXB0eRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSXgoZR2V0Tm90aWZp",
            "Y2F0aW9uRXhjZXB0aW9ucxIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRopLldp",
            "bmRvd3NGaXJld2FsbENvbnRyb2wuU3RyaW5nTGlzdE1lc3NhZ2USZgoXR2V0",
            "Tm90aWZpY2F0aW9uQmVoYXZpb3ISFi5nb29nbGUucHJvdG9idWYuRW1wdHka",
            "My5XaW5kb3dzRmlyZXdhbGxDb250cm9sLk5vdGlmaWNhdGlvbkJlaGF2aW9y",
            "TWVzc2FnZRJUCg9HZXRTZWN1cmVHcm91cHMSFi5nb29nbGUucHJvdG9idWYu",
            "RW1wdHkaKS5XaW5kb3dzRmlyZXdhbGxDb250cm9sLlN0cmluZ0xpc3RNZXNz",
            "YWdlElwKEkdldFNlY3VyZVJ1bGVzTW9kZRIWLmdvb2dsZS5wcm90b2J1Zi5F",
            "bXB0eRouLldpbmRvd3NGaXJld2FsbENvbnRyb2wuU2VjdXJlUnVsZXNNb2Rl",
            "TWVzc2FnZRJICghHZXRSdWxlcxIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRok",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuUnVsZXNNZXNzYWdlEmQKEUdldExv",
            "Z0Nvbm5lY3Rpb25zEikuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5Mb2dFbnRy",
            "aWVzTWVzc2FnZRokLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUnVsZXNNZXNz",
            "YWdlElMKDEV4cG9ydFBvbGljeRInLldpbmRvd3NGaXJld2FsbENvbnRyb2wu",
            "RmlsZURhdGFNZXNzYWdlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRI8",
            "CgpDYW5jZWxUYXNrEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhYuZ29vZ2xl",
            "LnByb3RvYnVmLkVtcHR5EjsKCUhlYXJ0QmVhdBIWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJZChJJbXBvcnRVc2Vy",
            "U2V0dGluZ3MSJy5XaW5kb3dzRmlyZXdhbGxDb250cm9sLlNldHRpbmdzTWVz",
            "c2FnZRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSWQoSRXhwb3J0VXNl",
            "clNldHRpbmdzEicuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5TZXR0aW5nc01l",
            "c3NhZ2UaGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEkUKE1Jlc3RvcmVV",
            "c2VyU2V0dGluZ3MSFi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5nb29nbGUu",
            "cHJvdG9idWYuRW1wdHkSQwoNR2V0QXV0b1VwZGF0ZRIWLmdvb2dsZS5wcm90",
            "b2J1Zi5FbXB0eRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSRwoNU2V0",
            "QXV0b1VwZGF0ZRIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUaGi5nb29n",
            "bGUucHJvdG9idWYuQm9vbFZhbHVlEkQKDkdldEluY2x1ZGVCZXRhEhYuZ29v",
            "Z2xlLnByb3RvYnVmLkVtcHR5GhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1",
            "ZRJICg5TZXRJbmNsdWRlQmV0YRIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFs",
            "dWUaGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlElEKFVNldFN0b3JlTm90",
            "aWZpY2F0aW9ucxIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRoaLmdv",
            "b2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSTQoVR2V0U3RvcmVOb3RpZmljYXRp",
            "b25zEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlElIKD0dldFBhY2thZ2VzTGlzdBIWLmdvb2dsZS5wcm90",
            "b2J1Zi5FbXB0eRonLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUGFja2FnZXNN",
            "ZXNzYWdlMvwPChFScGNFbGV2YXRlZFNlcnZlchJSCgtTZXRMb2NrTW9kZRIn",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuTG9ja01vZGVNZXNzYWdlGhouZ29v",
            "Z2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJUCgxTZXRBdWRpdE1vZGUSKC5XaW5k",
            "b3dzRmlyZXdhbGxDb250cm9sLkF1ZGl0TW9kZU1lc3NhZ2UaGi5nb29nbGUu",
            "cHJvdG9idWYuQm9vbFZhbHVlElcKE1NldFNoZWxsSW50ZWdyYXRpb24SJC5X",
            "aW5kb3dzRmlyZXdhbGxDb250cm9sLlNoZWxsTWVzc2FnZRoaLmdvb2dsZS5w",
            "cm90b2J1Zi5Cb29sVmFsdWUSTQoTU2V0U3RhcnRXaXRoV2luZG93cxIaLmdv",
            "b2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUaGi5nb29nbGUucHJvdG9idWYuQm9v",
            "bFZhbHVlElgKD1NldFNlY3VyZUdyb3VwcxIpLldpbmRvd3NGaXJld2FsbENv",
            "bnRyb2wuU3RyaW5nTGlzdE1lc3NhZ2UaGi5nb29nbGUucHJvdG9idWYuQm9v",
            "bFZhbHVlEmIKGVNldE5vdGlmaWNhdGlvbkV4Y2VwdGlvbnMSKS5XaW5kb3dz",
            "RmlyZXdhbGxDb250cm9sLlN0cmluZ0xpc3RNZXNzYWdlGhouZ29vZ2xlLnBy",
            "b3RvYnVmLkJvb2xWYWx1ZRJqChdTZXROb3RpZmljYXRpb25CZWhhdmlvchIz",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuTm90aWZpY2F0aW9uQmVoYXZpb3JN",
            "ZXNzYWdlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJJCg9TZXRTZWN1",
            "cmVBY2Nlc3MSGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlGhouZ29vZ2xl",
            "LnByb3RvYnVmLkJvb2xWYWx1ZRJHCg1TZXRTZWN1cmVCb290EhouZ29vZ2xl",
            "LnByb3RvYnVmLkJvb2xWYWx1ZRoaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFs",
            "dWUSSgoQU2V0U2VjdXJlUHJvZmlsZRIaLmdvb2dsZS5wcm90b2J1Zi5Cb29s",
            "VmFsdWUaGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEkgKDlNldFNlY3Vy",
            "ZVJ1bGVzEhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRoaLmdvb2dsZS5w",
            "cm90b2J1Zi5Cb29sVmFsdWUSYAoSU2V0U2VjdXJlUnVsZXNNb2RlEi4uV2lu",
            "ZG93c0ZpcmV3YWxsQ29udHJvbC5TZWN1cmVSdWxlc01vZGVNZXNzYWdlGhou",
            "Z29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJSChZDcmVhdGVSZWNvbW1lbmRl",
            "ZFJ1bGVzEhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlGhouZ29vZ2xl",
            "LnByb3RvYnVmLkJvb2xWYWx1ZRJGCgpDcmVhdGVSdWxlEhwuV2luZG93c0Zp",
            "cmV3YWxsQ29udHJvbC5SdWxlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1",
            "ZRJPCgtEZWxldGVSdWxlcxIkLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUnVs",
            "ZXNNZXNzYWdlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJVCgpNb2Rp",
            "ZnlSdWxlEhwuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5SdWxlGikuV2luZG93",
            "c0ZpcmV3YWxsQ29udHJvbC5SdWxlUmVzdWx0TWVzc2FnZRJVCgpUb2dnbGVS",
            "dWxlEhwuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5SdWxlGikuV2luZG93c0Zp",
            "cmV3YWxsQ29udHJvbC5SdWxlUmVzdWx0TWVzc2FnZRJeCgxJbXBvcnRQb2xp",
            "Y3kSJy5XaW5kb3dzRmlyZXdhbGxDb250cm9sLkZpbGVEYXRhTWVzc2FnZRol",
            "LldpbmRvd3NGaXJld2FsbENvbnRyb2wuSW1wb3J0TWVzc2FnZRJDCg1SZXN0",
            "b3JlUG9saWN5EhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhouZ29vZ2xlLnBy",
            "b3RvYnVmLkJvb2xWYWx1ZRJLChVDbGVhclNlY3VyaXR5RXZlbnRMb2cSFi5n",
            "b29nbGUucHJvdG9idWYuRW1wdHkaGi5nb29nbGUucHJvdG9idWYuQm9vbFZh",
            "bHVlElAKClNldFByb2ZpbGUSJi5XaW5kb3dzRmlyZXdhbGxDb250cm9sLlBy",
            "b2ZpbGVNZXNzYWdlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJXChFT",
            "ZXRSZXN0b3JlUHJvZmlsZRImLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUHJv",
            "ZmlsZU1lc3NhZ2UaGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlElMKGFNl",
            "dFJlc3RvcmVQcm9maWxlVGltZW91dBIbLmdvb2dsZS5wcm90b2J1Zi5JbnQz",
            "MlZhbHVlGhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRJSChhTZXRSZXN0",
            "b3JlUHJvZmlsZUVuYWJsZWQSGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVl",
            "GhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZTKmAgoJUnBjQ2xpZW50ElAK",
            "DlByb2ZpbGVDaGFuZ2VkEiYuV2luZG93c0ZpcmV3YWxsQ29udHJvbC5Qcm9m",
            "aWxlTWVzc2FnZRoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI9CgtTZW5kVXBk",
            "YXRlcxIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRI+CgxSZWZyZXNoUnVsZXMSFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHkaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSSAoQU2VuZE5vdGlmaWNhdGlv",
            "bhIcLldpbmRvd3NGaXJld2FsbENvbnRyb2wuUnVsZRoWLmdvb2dsZS5wcm90",
            "b2J1Zi5FbXB0eUIZqgIWV2luZG93c0ZpcmV3YWxsQ29udHJvbGIGcHJvdG8z"));
      // The second argument lists three dependency descriptors, and names in the encoded file's
      // imports are resolved against this set. The enum array holds 12 types and the message table
      // holds 20 entries. Both are matched by position to the top-level enums and messages in the
      // descriptor, so the first message entry (Rule) binds to the descriptor's first message
      // type. Each entry's name array is also positional. For example, Rule's 32 names bind in
      // order to its 32 declared fields, so "Action" is attached to the first field and
      // "LocalUserOwnerDisplayName" to the last. The file-level null means there are no
      // extensions. Each message entry's four trailing nulls mean it has no oneofs, nested enums,
      // extensions or nested messages. Adding a field or message therefore requires matching
      // changes, at the same position, in both the encoded bytes and this table. Referencing each
      // type's Parser property here can also start that message type's own static initialization.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::WindowsFirewallControl.Profile), typeof(global::WindowsFirewallControl.Notification), typeof(global::WindowsFirewallControl.RuleDirection), typeof(global::WindowsFirewallControl.NotificationBehavior), typeof(global::WindowsFirewallControl.RuleLocation), typeof(global::WindowsFirewallControl.InboundMode), typeof(global::WindowsFirewallControl.AuditMode), typeof(global::WindowsFirewallControl.SecureRulesMode), typeof(global::WindowsFirewallControl.RuleAction), typeof(global::WindowsFirewallControl.RuleEnabled), typeof(global::WindowsFirewallControl.ImportType), typeof(global::WindowsFirewallControl.SettingsScope), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.Rule), global::WindowsFirewallControl.Rule.Parser, new[]{ "Action", "Program", "Description", "Direction", "Enabled", "Group", "InterfaceTypes", "LocalAddresses", "LocalPorts", "Name", "Location", "Protocol", "RemoteAddresses", "RemotePorts", "ServiceName", "IcmpTypesAndCodes", "Guid", "EdgeTraversal", "ApplicationPackage", "AuthorizedComputers", "AuthorizedUsers", "LocalUserOwner", "SecureFlags", "HasExtendedProperties", "IsReadOnly", "IsInvalid", "Source", "TimeGenerated", "ProcessId", "IsDuplicate", "ApplicationPackageDisplayName", "LocalUserOwnerDisplayName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.AuditModeMessage), global::WindowsFirewallControl.AuditModeMessage.Parser, new[]{ "AuditMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.InboundModeMessage), global::WindowsFirewallControl.InboundModeMessage.Parser, new[]{ "InboundMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.LockModeMessage), global::WindowsFirewallControl.LockModeMessage.Parser, new[]{ "Password", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.ProfileMessage), global::WindowsFirewallControl.ProfileMessage.Parser, new[]{ "Profile" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.SecureRulesModeMessage), global::WindowsFirewallControl.SecureRulesModeMessage.Parser, new[]{ "SecureRulesMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.StringListMessage), global::WindowsFirewallControl.StringListMessage.Parser, new[]{ "Strings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.NotificationMessage), global::WindowsFirewallControl.NotificationMessage.Parser, new[]{ "Notification" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.NotificationBehaviorMessage), global::WindowsFirewallControl.NotificationBehaviorMessage.Parser, new[]{ "Behavior" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.ShellData), global::WindowsFirewallControl.ShellData.Parser, new[]{ "Caption", "Action", "Separator" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.ShellMessage), global::WindowsFirewallControl.ShellMessage.Parser, new[]{ "Options", "State" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.RulesMessage), global::WindowsFirewallControl.RulesMessage.Parser, new[]{ "Rules" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.LogEntriesMessage), global::WindowsFirewallControl.LogEntriesMessage.Parser, new[]{ "LogEntries", "Direction", "EventId", "SkipMulticast" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.FileDataMessage), global::WindowsFirewallControl.FileDataMessage.Parser, new[]{ "Path", "TempPath", "Rules" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.SettingsData), global::WindowsFirewallControl.SettingsData.Parser, new[]{ "Name", "Type", "Value", "Scope" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.SettingsMessage), global::WindowsFirewallControl.SettingsMessage.Parser, new[]{ "Settings", "FilePath" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.ImportMessage), global::WindowsFirewallControl.ImportMessage.Parser, new[]{ "Success", "ImportType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.RuleResultMessage), global::WindowsFirewallControl.RuleResultMessage.Parser, new[]{ "Success", "Rule" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.Package), global::WindowsFirewallControl.Package.Parser, new[]{ "PackageName", "Sid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::WindowsFirewallControl.PackagesMessage), global::WindowsFirewallControl.PackagesMessage.Parser, new[]{ "Packages" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

// Stand-in for the Meadow runtime's ABI encoding (outside code, not served by any registry here).
// The encoding and decoding themselves are handed on to Nethereum.ABI; this file only adapts the shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using Meadow.Core.Crypto;
using Meadow.Core.EthTypes;
using Nethereum.ABI;
using Nethereum.ABI.FunctionEncoding;
using Nethereum.ABI.Model;

namespace Meadow.Core.AbiEncoding
{
    /// <summary>A Solidity ABI type, such as "uint256" or "address[]".</summary>
    public readonly struct AbiTypeInfo
    {
        public AbiTypeInfo(string solidityName) => SolidityName = solidityName;
        public string SolidityName { get; }
        public static implicit operator AbiTypeInfo(string solidityName) => new AbiTypeInfo(solidityName);
    }

    public interface IAbiTypeEncoder
    {
        AbiTypeInfo TypeInfo { get; }
        /// <summary>The value in the form that Nethereum.ABI encodes.</summary>
        object AbiValue { get; }
    }

    public interface IAbiTypeEncoder<T> : IAbiTypeEncoder
    {
    }

    class AbiTypeEncoder<T> : IAbiTypeEncoder<T>
    {
        public AbiTypeEncoder(AbiTypeInfo typeInfo, object value)
        {
            TypeInfo = typeInfo;
            AbiValue = value;
        }

        public AbiTypeInfo TypeInfo { get; }
        public object AbiValue { get; }
    }

    public static class EncoderFactory
    {
        public static IAbiTypeEncoder<T> LoadEncoder<T>(AbiTypeInfo type, ref T value) => new AbiTypeEncoder<T>(type, ToAbi(value));

        public static IAbiTypeEncoder<IEnumerable<T>> LoadEncoder<T>(AbiTypeInfo type, ref IEnumerable<T> list, IAbiTypeEncoder<T> itemEncoder) =>
            new AbiTypeEncoder<IEnumerable<T>>(type, list.Select(item => ToAbi(item)).ToList());

        /// <summary>An encoder of an array's items: it carries the item type and no value.</summary>
        public static IAbiTypeEncoder<T> LoadEncoder<T>(string type, out T typeBase)
        {
            typeBase = default;
            return new AbiTypeEncoder<T>(type, null);
        }

        static object ToAbi(object value) => value switch
        {
            Address address => address.GetHexString(true),
            UInt256 number => (BigInteger)number,
            byte number => (BigInteger)number,
            IEnumerable<byte> bytes => bytes.ToArray(),
            _ => value,
        };
    }

    public static class EncoderUtil
    {
        public static byte[] Encode(params IAbiTypeEncoder[] encoders) =>
            encoders.Length == 0 ? Array.Empty<byte>() :
            new ABIEncode().GetABIEncoded(encoders.Select(e => new ABIValue(e.TypeInfo.SolidityName, e.AbiValue)).ToArray());

        /// <summary>The 4-byte selector of the signature, then the encoded arguments.</summary>
        public static byte[] GetFunctionCallBytes(string functionSignature, params IAbiTypeEncoder[] encoders) =>
            KeccakHash.ComputeHash(Encoding.UTF8.GetBytes(functionSignature)).Take(4).Concat(Encode(encoders)).ToArray();
    }

    /// <summary>Decodes its types from the data at once; each Decode call takes the next value.</summary>
    public ref struct AbiDecodeBuffer
    {
        readonly object[] _values;
        int _next;

        public AbiDecodeBuffer(Span<byte> data, params AbiTypeInfo[] types)
        {
            // Each value takes at least one word; Nethereum would read missing words as zeros, such as
            // the empty answer of a call to an address without code.
            if (data.Length < 32 * types.Length)
                throw new ArgumentException($"{data.Length} bytes are too few for ({string.Join(",", types.Select(t => t.SolidityName))})");
            _values = types.Length == 0 ? Array.Empty<object>() : new ParameterDecoder()
                .DecodeDefaultData(data.ToArray(), types.Select((t, i) => new Parameter(t.SolidityName, i + 1)).ToArray())
                .Select(output => output.Result).ToArray();
            _next = 0;
        }

        internal object Next() => _values[_next++];
    }

    public delegate void DecodeDelegate<T>(AbiTypeInfo type, ref AbiDecodeBuffer buffer, out T value);

    public static class DecoderFactory
    {
        public static void Decode<T>(AbiTypeInfo type, ref AbiDecodeBuffer buffer, out T value) => value = (T)FromAbi(buffer.Next(), typeof(T));

        public static void Decode(AbiTypeInfo type, ref AbiDecodeBuffer buffer, ref byte[] value) => Decode(type, ref buffer, out value);
        public static void Decode(AbiTypeInfo type, ref AbiDecodeBuffer buffer, ref Address value) => Decode(type, ref buffer, out value);
        public static void Decode(AbiTypeInfo type, ref AbiDecodeBuffer buffer, ref UInt256 value) => Decode(type, ref buffer, out value);
        public static void Decode(AbiTypeInfo type, ref AbiDecodeBuffer buffer, ref string value) => Decode(type, ref buffer, out value);

        public static void Decode<T>(AbiTypeInfo type, ref AbiDecodeBuffer buffer, out T[] value, IAbiTypeEncoder<T> itemEncoder) =>
            value = ((IEnumerable)buffer.Next()).Cast<object>().Select(item => (T)FromAbi(item, typeof(T))).ToArray();

        public static DecodeDelegate<T[]> GetArrayDecoder<T>(IAbiTypeEncoder<T> itemEncoder) =>
            (AbiTypeInfo type, ref AbiDecodeBuffer buffer, out T[] value) => Decode(type, ref buffer, out value, itemEncoder);

        static object FromAbi(object value, Type type) =>
            type == typeof(Address) ? new Address((string)value) :
            type == typeof(UInt256) ? new UInt256((BigInteger)value) :
            type == typeof(byte) ? (byte)(BigInteger)value :
            value;
    }
}

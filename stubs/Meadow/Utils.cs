// Stand-in for the Meadow runtime's helpers (outside code, not served by any registry here).
using System;
using System.Runtime.InteropServices;
using Meadow.Core.EthTypes;

namespace Meadow.Core.Utils
{
    public static class HexUtil
    {
        /// <summary>Bytes of a hex string, with or without a 0x prefix.</summary>
        public static byte[] HexToBytes(this string hex) =>
            Convert.FromHexString(hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? hex.Substring(2) : hex);

        public static string GetHexFromBytes(ReadOnlySpan<byte> bytes, bool withPrefix) =>
            (withPrefix ? "0x" : "") + Convert.ToHexStringLower(bytes);
    }

    public static class SpanExtensions
    {
        public static Span<byte> AsBytes(this Span<Data> words) => MemoryMarshal.AsBytes(words);
    }
}

namespace Meadow.Core.Crypto
{
    public static class KeccakHash
    {
        /// <summary>Keccak-256, as Ethereum uses it for selectors, event signatures and EIP-712.</summary>
        public static byte[] ComputeHash(byte[] data) => Nethereum.Util.Sha3Keccack.Current.CalculateHash(data);
    }
}

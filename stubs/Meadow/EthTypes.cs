// Stand-in for the Meadow runtime's Ethereum value types (outside code, not served by any registry here).
using System;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using Meadow.Core.Utils;

namespace Meadow.Core.EthTypes
{
    /// <summary>A 20-byte Ethereum account or contract address.</summary>
    public readonly struct Address : IEquatable<Address>
    {
        readonly string _hex;

        public Address(string hex)
        {
            var bytes = HexUtil.HexToBytes(hex);
            if (bytes.Length != 20)
                throw new ArgumentException("An address is 20 bytes: " + hex);
            _hex = Convert.ToHexStringLower(bytes);
        }

        public string GetHexString(bool withPrefix) => (withPrefix ? "0x" : "") + (_hex ?? new string('0', 40));

        public bool Equals(Address other) => GetHexString(false) == other.GetHexString(false);
        public override bool Equals(object obj) => obj is Address other && Equals(other);
        public override int GetHashCode() => GetHexString(false).GetHashCode();
        public override string ToString() => GetHexString(true);
    }

    /// <summary>A 256-bit unsigned integer.</summary>
    public readonly struct UInt256 : IEquatable<UInt256>
    {
        static readonly BigInteger Max = (BigInteger.One << 256) - 1;
        readonly BigInteger _value;

        public UInt256(BigInteger value)
        {
            if (value.Sign < 0 || value > Max)
                throw new OverflowException("Out of the uint256 range: " + value);
            _value = value;
        }

        public static implicit operator UInt256(BigInteger value) => new UInt256(value);
        public static implicit operator UInt256(long value) => new UInt256(value);
        public static implicit operator BigInteger(UInt256 value) => value._value;
        public static explicit operator long(UInt256 value) => (long)value._value;

        public bool Equals(UInt256 other) => _value == other._value;
        public override bool Equals(object obj) => obj is UInt256 other && Equals(other);
        public override int GetHashCode() => _value.GetHashCode();
        public override string ToString() => _value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>One 32-byte word, such as a log topic.</summary>
    [InlineArray(32)]
    public struct Data
    {
        byte _first;

        /// <summary>The word as lowercase hex without a prefix, the form of event signature hashes.</summary>
        public override string ToString() => Convert.ToHexStringLower(this);
    }
}

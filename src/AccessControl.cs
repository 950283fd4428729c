/*
 * Wraps a deployed access-control contract for calls over a JSON-RPC client. A wrapper is bound to
 * an address either through At, which attaches to an existing contract, or through Deploy, which
 * sends the bytecode held in BYTECODE_BYTES first. Each contract function is exposed as a method
 * that ABI-encodes its arguments behind the function signature and returns an EthFunc, which is
 * typed when there is a return value. Three nested event classes decode the contract's role logs
 * from their indexed topics, and the private constructor registers them for the bound address.
 */
#nullable enable
#pragma warning disable 1591

namespace Meadow.DebugSol.Generated;

using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Meadow;
using Meadow.Contract;
using Meadow.JsonRpc.Types;
using Meadow.JsonRpc.Client;
using Meadow.Core.EthTypes;
using Meadow.Core.AbiEncoding;
using Meadow.Core.Utils;
using System.Collections.Generic;


[SolidityContract(typeof(AccessControl), CONTRACT_SOL_FILE, CONTRACT_NAME)]
public class AccessControl : BaseContract
{
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/access/AccessControl.sol";
    public const string CONTRACT_NAME = "AccessControl";

    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;

    static AccessControl()
    {
       // The hex bytecode is looked up by source path and contract name and converted to bytes
       // only when Value is first read, which Deploy and New both do.
       BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<AccessControl>.Default.GetSolcBytecodeInfo(
                CONTRACT_SOL_FILE, CONTRACT_NAME).Bytecode));
    }

    private AccessControl(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
    {
        // Registers the three event classes against this address so that logs emitted by it can be
        // matched to the classes.
        EventLogUtil.RegisterDeployedContractEventTypes(
            address.GetHexString(true),
            new[]
            {
                typeof(RoleAdminChanged),
                typeof(RoleGranted),
                typeof(RoleRevoked),
            });
    }

    public static async Task<AccessControl> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
        // When no sender is given, the node's first reported account becomes the default sender
        // for every call made through this wrapper.
        defaultFromAccount ??= (await rpcClient.Accounts())[0];
        
        return new AccessControl(rpcClient, address, defaultFromAccount.Value);
    }

    public AccessControl()
    {
    }
    
    /// <summary>
    /// Marked obsolete with the message that this contract cannot be deployed, so callers get a
    /// warning when they use it.
    /// </summary>
    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static async Task<AccessControl> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
        transactionParams ??= new TransactionParams();
        // Precedence for the default sender is the explicit argument, then transactionParams.From,
        // then the node's first account.
        defaultFromAccount ??= transactionParams.From ?? (await rpcClient.Accounts())[0];
        // Sets From only when it is empty, so the deployment transaction is sent from the same
        // account the returned wrapper then uses by default.
        transactionParams.From ??= defaultFromAccount;
        // No constructor arguments are encoded, so only the bytecode is sent.
        var encodedParams = Array.Empty<byte>();

        // Waits for the deployment and uses the address it returns to bind the new wrapper.
        var contractAddress = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, encodedParams);
        return new AccessControl(rpcClient, contractAddress, defaultFromAccount.Value);
    }

    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static ContractDeployer<AccessControl> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
        var encodedParams = Array.Empty<byte>();
        // Unlike Deploy, no transaction is sent here and the defaults are left unresolved; the
        // deployer is given them as they were passed.
        return new ContractDeployer<AccessControl>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, encodedParams);
    }    
    
    /// <summary>
    /// Shared by every instance, and public and non-readonly, so it can be reassigned from outside
    /// the class.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES;
    
    [EventSignature(SIGNATURE)]
    public class RoleAdminChanged : EventLog
    {
        /// <summary>
        /// Event signature hash that both the EventSignature attribute and property report for this
        /// event.
        /// </summary>
        public const string SIGNATURE = "bd79b86ffe0ab8e8776151514217cd7cacd52c909f66475c3af44e129f0b00ff";
        public override string EventName => "RoleAdminChanged";
        public override string EventSignature => SIGNATURE;
    
        public RoleAdminChanged(FilterLogObject log) : base(log)
        {
            // Topic 0 is the event signature, so it is skipped; the remaining three 32-byte topics
            // become one 96-byte span that is decoded in order.
            var topics = MemoryMarshal.AsBytes(log.Topics.AsSpan()[1..]);
            var topicTypes = new AbiTypeInfo[] { "bytes32", "bytes32", "bytes32" };
            var topicDecoder = new AbiDecodeBuffer(topics, topicTypes);
            DecoderFactory.Decode(topicTypes[0], ref topicDecoder, ref role);
            DecoderFactory.Decode(topicTypes[1], ref topicDecoder, ref previousAdminRole);
            // Decode order must match topicTypes, because each call advances the shared buffer by
            // one 32-byte slot.
            DecoderFactory.Decode(topicTypes[2], ref topicDecoder, ref newAdminRole);
    
            var data = log.Data.AsSpan();
            // All three arguments are indexed, so the data section has no types to decode.
            var dataDecoder = new AbiDecodeBuffer(data, Array.Empty<AbiTypeInfo>());
            // Each tuple is the argument name, its ABI type, whether it is indexed, and the
            // decoded value.
            LogArgs = new[]
            {
                ("role", "bytes32", true, (object)role),
                ("previousAdminRole", "bytes32", true, (object)previousAdminRole),
                ("newAdminRole", "bytes32", true, (object)newAdminRole),
            };
        }
    
        public readonly byte[] role;
        public readonly byte[] previousAdminRole;
        public readonly byte[] newAdminRole;
    }
    
    [EventSignature(SIGNATURE)]
    public class RoleGranted : EventLog
    {
        public const string SIGNATURE = "2f8788117e7eff1d82e926ec794901d17c78024a50270940304540a733656f0d";
        public override string EventName => "RoleGranted";
        public override string EventSignature => SIGNATURE;
    
        public RoleGranted(FilterLogObject log) : base(log)
        {
            var topics = MemoryMarshal.AsBytes(log.Topics.AsSpan()[1..]);
            var topicTypes = new AbiTypeInfo[] { "bytes32", "address", "address" };
            var topicDecoder = new AbiDecodeBuffer(topics, topicTypes);
            DecoderFactory.Decode(topicTypes[0], ref topicDecoder, ref role);
            // An address occupies its own 32-byte topic slot and is decoded from it like the
            // bytes32 role before it.
            DecoderFactory.Decode(topicTypes[1], ref topicDecoder, ref account);
            DecoderFactory.Decode(topicTypes[2], ref topicDecoder, ref sender);
    
            var data = log.Data.AsSpan();
            var dataDecoder = new AbiDecodeBuffer(data, Array.Empty<AbiTypeInfo>());
            // Shares its shape with RoleRevoked: a bytes32 role followed by two indexed addresses,
            // account and then sender.
            LogArgs = new[]
            {
                ("role", "bytes32", true, (object)role),
                ("account", "address", true, (object)account),
                ("sender", "address", true, (object)sender),
            };
        }
    
        public readonly byte[] role;
        public readonly Address account;
        public readonly Address sender;
    }
    
    [EventSignature(SIGNATURE)]
    public class RoleRevoked : EventLog
    {
        public const string SIGNATURE = "f6391f5c32d9c69d2a47ea670b442974b53935d1edc7fd64eb21e047a839171b";
        public override string EventName => "RoleRevoked";
        public override string EventSignature => SIGNATURE;
    
        public RoleRevoked(FilterLogObject log) : base(log)
        {
            // Decoded the same way as RoleGranted: the signature topic is dropped and three slots
            // are read in order.
            var topics = MemoryMarshal.AsBytes(log.Topics.AsSpan()[1..]);
            var topicTypes = new AbiTypeInfo[] { "bytes32", "address", "address" };
            var topicDecoder = new AbiDecodeBuffer(topics, topicTypes);
            DecoderFactory.Decode(topicTypes[0], ref topicDecoder, ref role);
            DecoderFactory.Decode(topicTypes[1], ref topicDecoder, ref account);
            DecoderFactory.Decode(topicTypes[2], ref topicDecoder, ref sender);
    
            var data = log.Data.AsSpan();
            var dataDecoder = new AbiDecodeBuffer(data, Array.Empty<AbiTypeInfo>());
            LogArgs = new[]
            {
                ("role", "bytes32", true, (object)role),
                ("account", "address", true, (object)account),
                ("sender", "address", true, (object)sender),
            };
        }
    
        public readonly byte[] role;
        public readonly Address account;
        public readonly Address sender;
    }
    
    
    
    public EthFunc<byte[]> DEFAULT_ADMIN_ROLE()
    {
        // The call bytes are the selector derived from the signature string, followed by the
        // encoded arguments, of which there are none here.
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("DEFAULT_ADMIN_ROLE()", Array.Empty<IAbiTypeEncoder>());
    
        // The returned EthFunc decodes the call result as a single bytes32 value into a byte
        // array.
        return EthFunc.Create<byte[]>(this, functionCallBytes, "bytes32", DecoderFactory.Decode);
    }
    
    public EthFunc<byte[]> getRoleAdmin(IEnumerable<byte> role)
    {
        // The role is encoded as bytes32, so the enumerable passed in is expected to fit that
        // fixed 32-byte type.
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("getRoleAdmin(bytes32)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes32", ref role),
        });
    
        return EthFunc.Create<byte[]>(this, functionCallBytes, "bytes32", DecoderFactory.Decode);
    }
    
    public EthFunc grantRole(IEnumerable<byte> role, Address account)
    {
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("grantRole(bytes32,address)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes32", ref role),
            EncoderFactory.LoadEncoder("address", ref account),
        });
    
        // The untyped EthFunc carries no return decoder, as the function's result is not read.
        return EthFunc.Create(this, functionCallBytes);
    }
    
    public EthFunc<bool> hasRole(IEnumerable<byte> role, Address account)
    {
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("hasRole(bytes32,address)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes32", ref role),
            EncoderFactory.LoadEncoder("address", ref account),
        });
    
        // The result is decoded as an ABI bool.
        return EthFunc.Create<bool>(this, functionCallBytes, "bool", DecoderFactory.Decode);
    }
    
    public EthFunc renounceRole(IEnumerable<byte> role, Address account)
    {
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("renounceRole(bytes32,address)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes32", ref role),
            EncoderFactory.LoadEncoder("address", ref account),
        });
    
        // Encoded exactly like grantRole and revokeRole; only the signature string, and therefore
        // the selector, differs.
        return EthFunc.Create(this, functionCallBytes);
    }
    
    public EthFunc revokeRole(IEnumerable<byte> role, Address account)
    {
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("revokeRole(bytes32,address)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes32", ref role),
            EncoderFactory.LoadEncoder("address", ref account),
        });
    
        return EthFunc.Create(this, functionCallBytes);
    }
    
    public EthFunc<bool> supportsInterface(IEnumerable<byte> interfaceId)
    {
        // The interface id is encoded as bytes4, a four-byte value.
        var functionCallBytes = EncoderUtil.GetFunctionCallBytes("supportsInterface(bytes4)", new IAbiTypeEncoder[]
        {
            EncoderFactory.LoadEncoder("bytes4", ref interfaceId),
        });
    
        return EthFunc.Create<bool>(this, functionCallBytes, "bool", DecoderFactory.Decode);
    }
    
    /// <summary>
    /// Empty call data matches no function selector, so calling this reaches the contract's
    /// fallback path; a new EthFunc is created on each read.
    /// </summary>
    public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<byte>());
}

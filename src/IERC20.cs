/*
 * Wraps a deployed ERC-20 token interface so .NET code can call it over JSON-RPC and read its
 * logs. At, Deploy or New produce an instance bound to an RPC client, an address and a default
 * sender. Each function method ABI-encodes its arguments behind the function signature and returns
 * an EthFunc that decodes the declared return type. The private constructor registers the nested
 * Approval and Transfer classes for the instance's address. Those classes rebuild events from a
 * log, taking indexed arguments from the topics after the first and the non-indexed value from the
 * data.
 */
namespace Meadow.DebugSol.Generated
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using Meadow.Contract;
    using Meadow.Core.AbiEncoding;
    using Meadow.Core.EthTypes;
    using Meadow.Core.Utils;
    using Meadow.JsonRpc.Client;
    using Meadow.JsonRpc.Types;
    using EthAddress = Meadow.Core.EthTypes.Address;

    /// <summary>
    /// The path and name given here repeat CONTRACT_SOL_FILE and CONTRACT_NAME, so a change to one
    /// must be made to both.
    /// </summary>
    [SolidityContractAttribute(typeof(IERC20), "@openzeppelin/contracts/token/ERC20/IERC20.sol", "IERC20")]
    public class IERC20 : BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/token/ERC20/IERC20.sol";
        public const string CONTRACT_NAME = "IERC20";

        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;

        protected override string ContractName => CONTRACT_NAME;

        // In scenarios where contract is created out of scope of ContractBinding (generated code),
        // this constructor should be used to enable event parsing.
        // Since known contract addresses map has Address as a key, having multiple instances of a contract
        // at the same address is not supported - last one will be in effect.
        private IERC20(IJsonRpcClient rpcClient, EthAddress address, EthAddress defaultFromAccount)
            : base(rpcClient, address, defaultFromAccount)
        {
            // Only this private constructor registers event types, so instances made with the
            // public parameterless constructor get no event registration.
            EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true),
                new[] { typeof(Approval), typeof(Transfer) });
        }

        // Use this creator when the contract is already deployed.
        // The contract supports all of its functions.
        public static async Task<IERC20> At(IJsonRpcClient rpcClient, EthAddress address, EthAddress? defaultFromAccount = null)
        {
            // With no sender given, the node is asked for its accounts and the first is used, so
            // an empty account list makes the index fail.
            defaultFromAccount ??= (await rpcClient.Accounts())[0];
            return new IERC20(rpcClient, address, defaultFromAccount.Value);
        }

        /// <summary>
        /// Takes no client or address and registers no event types, unlike the factory methods.
        /// </summary>
        public IERC20()
        {
        }

        /// WARNING: Type does not implement all functions so it cannot be deployed.

        // Use transactionParams for arguments input about deploying contract.
        // The contract does not support all of its functions.
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async Task<IERC20> Deploy(IJsonRpcClient rpcClient, TransactionParams transactionParams = null,
            EthAddress? defaultFromAccount = null)
        {
            // A null argument is replaced so that From can be written below.
            transactionParams ??= new TransactionParams();

            // Sender precedence is the explicit defaultFromAccount, then transactionParams.From,
            // then the node's first account.
            defaultFromAccount ??= transactionParams.From ?? (await rpcClient.Accounts())[0];
            // From is filled only when the caller left it null; with From = A and
            // defaultFromAccount = B, the deploy is sent from A while the instance keeps B as its
            // default.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;

            // Constructor with no params
            var constructorParamBytes = Array.Empty<byte>();

            // The bytecode is sent with empty constructor arguments, and the returned address
            // becomes the instance's address.
            var contractAddress = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);
            return new IERC20(rpcClient, contractAddress, defaultFromAccount.Value);
        }

        /// WARNING: Type does not implement all functions so it cannot be deployed.

        // Use transactionParams for arguments input about deploying contract.
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static ContractDeployer<IERC20> New(IJsonRpcClient rpcClient,
            TransactionParams transactionParams = null, EthAddress? defaultFromAccount = null)
        {
            // Constructor with no args
            var constructorInputBytes = Array.Empty<byte>();

            // Unlike Deploy, nothing is resolved or awaited here; null params and a null sender
            // are passed on to ContractDeployer as given.
            return new ContractDeployer<IERC20>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorInputBytes);
        }

        public EthFunc<UInt256> allowance(
            EthAddress owner,
            EthAddress spender)
        {
            // Encoders must follow the order of the types in the signature string, owner then
            // spender, because they are written in sequence after the selector.
            var functionBytes = EncoderUtil.GetFunctionCallBytes("allowance(address,address)", EncoderFactory.LoadEncoder("address", ref owner), EncoderFactory.LoadEncoder("address", ref spender));
            // The result is decoded as a single uint256 through DecoderFactory.Decode.
            return EthFunc.Create<UInt256>(this, functionBytes, "uint256", DecoderFactory.Decode);
        }

        public EthFunc<bool> approve(
            EthAddress spender,
            UInt256 amount)
        {
            // Same pattern as allowance: an address then a uint256, matching
            // "approve(address,uint256)".
            var functionBytes = EncoderUtil.GetFunctionCallBytes("approve(address,uint256)", EncoderFactory.LoadEncoder("address", ref spender), EncoderFactory.LoadEncoder("uint256", ref amount));
            // The return is decoded as a bool, as transfer and transferFrom also do.
            return EthFunc.Create<bool>(this, functionBytes, "bool", DecoderFactory.Decode);
        }

        public EthFunc<UInt256> balanceOf(
            EthAddress account)
        {
            var functionBytes = EncoderUtil.GetFunctionCallBytes("balanceOf(address)", EncoderFactory.LoadEncoder("address", ref account));
            return EthFunc.Create<UInt256>(this, functionBytes, "uint256", DecoderFactory.Decode);
        }

        public EthFunc<UInt256> totalSupply()
        {
            // With no arguments the encoder array is empty, so the call data holds only the
            // function selector.
            var functionBytes = EncoderUtil.GetFunctionCallBytes("totalSupply()", Array.Empty<IAbiTypeEncoder>());
            return EthFunc.Create<UInt256>(this, functionBytes, "uint256", DecoderFactory.Decode);
        }

        public EthFunc<bool> transfer(
            EthAddress to,
            UInt256 amount)
        {
            var functionBytes = EncoderUtil.GetFunctionCallBytes("transfer(address,uint256)", EncoderFactory.LoadEncoder("address", ref to), EncoderFactory.LoadEncoder("uint256", ref amount));
            return EthFunc.Create<bool>(this, functionBytes, "bool", DecoderFactory.Decode);
        }

        public EthFunc<bool> transferFrom(
            EthAddress from,
            EthAddress to,
            UInt256 amount)
        {
            // Argument order from, to, amount must match the signature; swapping from and to would
            // send a different call.
            var functionBytes = EncoderUtil.GetFunctionCallBytes("transferFrom(address,address,uint256)", EncoderFactory.LoadEncoder("address", ref from), EncoderFactory.LoadEncoder("address", ref to), EncoderFactory.LoadEncoder("uint256", ref amount));
            return EthFunc.Create<bool>(this, functionBytes, "bool", DecoderFactory.Decode);
        }

        /// <summary>
        /// Empty call data targets the contract's fallback rather than any named function.
        /// </summary>
        public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<byte>());
        /// <summary>
        /// The hex bytecode is looked up and converted only on the first Value access, which Deploy
        /// and New both trigger; the result is shared by every instance.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(()
            => HexUtil.HexToBytes(GeneratedSolcData<IERC20>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/token/ERC20/IERC20.sol", "IERC20").Bytecode));

        [EventSignature(SIGNATURE)]
        public class Approval : EventLog
        {
            /// <summary>
            /// The EventSignature attribute and the EventSignature property both read this
            /// constant, so they cannot disagree.
            /// </summary>
            public const string SIGNATURE = "8c5be1e5ebec7d5bd14f71427d1e84f3dd0314c0f7b2291e5b200ac8c7c3b925";

            /// <summary>
            /// owner, spender and value are filled in the constructor by ref decoding.
            /// </summary>
            public readonly EthAddress owner;
            public readonly EthAddress spender;
            public readonly UInt256 value;


            public override string EventName => "Approval";
            public override string EventSignature => SIGNATURE;

            public Approval(FilterLogObject log) : base(log)
            {
                // Slice topics by 1 element to skip event signature topic
                var topicsSpanAsBytes = MemoryMarshal.AsBytes(log.Topics.AsSpan().Slice(1));
        
                // Only the two indexed arguments are listed, because the topics were sliced from
                // index 1 and the first topic is excluded.
                var topicTypes = new AbiTypeInfo[] {"address", "address"};
                var topicDecoder = new AbiDecodeBuffer(topicsSpanAsBytes, topicTypes);
                // The decode buffer advances on each call, so owner must be decoded before spender
                // to match topic order.
                DecoderFactory.Decode(topicTypes[0], ref topicDecoder, ref owner);
                DecoderFactory.Decode(topicTypes[1], ref topicDecoder, ref spender);
                
                // The non-indexed value lives in the log data, not the topics, so it gets its own
                // buffer.
                var dataSpanAsBytes = (Span<byte>)log.Data;
                var dataTypes = new AbiTypeInfo[] {"uint256"};
                var dataDecoder = new AbiDecodeBuffer(dataSpanAsBytes, dataTypes);
                DecoderFactory.Decode(dataTypes[0], ref dataDecoder, ref value);
                
                // LogArgs keeps declaration order and flags which arguments came from topics
                // (true) or from data (false).
                this.LogArgs = new (string Name, string Type, bool Indexed, object Value)[]
                {
                    ("owner", "address", true, owner),
                    ("spender", "address", true, spender),
                    ("value", "uint256", false, value)
                };
            }
        }

        [EventSignature(SIGNATURE)]
        public class Transfer : EventLog
        {
            public const string SIGNATURE = "ddf252ad1be2c89b69c2b068fc378daa952ba7f163c4a11628f55a4df523b3ef";

            public readonly EthAddress from;
            public readonly EthAddress to;
            public readonly UInt256 value;


            public override string EventName => "Transfer";
            public override string EventSignature => SIGNATURE;

            /// <summary>
            /// Decodes exactly like Approval, with from and to as the indexed topics and value from
            /// the data.
            /// </summary>
            public Transfer(FilterLogObject log) : base(log)
            {
                // Slice topics by 1 element to skip event signature topic
                var topicsSpanAsBytes = MemoryMarshal.AsBytes(log.Topics.AsSpan().Slice(1));
        
                var topicTypes = new AbiTypeInfo[] {"address", "address"};
                var topicDecoder = new AbiDecodeBuffer(topicsSpanAsBytes, topicTypes);
                // from must be read before to, matching the order of the topics.
                DecoderFactory.Decode(topicTypes[0], ref topicDecoder, ref from);
                DecoderFactory.Decode(topicTypes[1], ref topicDecoder, ref to);
                
                var dataSpanAsBytes = (Span<byte>)log.Data;
                var dataTypes = new AbiTypeInfo[] {"uint256"};
                var dataDecoder = new AbiDecodeBuffer(dataSpanAsBytes, dataTypes);
                DecoderFactory.Decode(dataTypes[0], ref dataDecoder, ref value);
                
                // The names and types here mirror the fields so generic log consumers see the same
                // three arguments.
                this.LogArgs = new (string Name, string Type, bool Indexed, object Value)[]
                {
                    ("from", "address", true, from),
                    ("to", "address", true, to),
                    ("value", "uint256", false, value)
                };
            }
        }
    }
}

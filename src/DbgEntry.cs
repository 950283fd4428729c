/*
 * Wraps a Solidity contract for use over a JSON-RPC client and turns raw event logs into typed
 * objects. The contract object is obtained either by binding to an existing address with At or by
 * deploying the contract's bytecode with Deploy or New. Creating an instance registers its
 * EvmPrint event type under the contract's address. ContractEventLogHelper.Parse first tries that
 * registration and otherwise picks an event class by its signature hash and indexed-topic count.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;
using Meadow.Contract;
using Meadow.Core.Crypto;
using Meadow.Core;
using Meadow.Core.AbiEncoding;
using Meadow.Core.EthTypes;
using Meadow.Core.Utils;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;

namespace Meadow.DebugSol.Generated {
    #region Contract

    /// <summary>
    /// Meadow contract class for solidity contract DbgEntry
    /// defined in file Test1.t.sol
    /// </summary>
    [SolidityContract(typeof(DbgEntry), CONTRACT_SOL_FILE, CONTRACT_NAME)]
    public class DbgEntry : BaseContract
    {
        public const String CONTRACT_SOL_FILE = "Test1.t.sol";
        public const String CONTRACT_NAME = "DbgEntry";

        protected override String ContractSolFilePath => CONTRACT_SOL_FILE;
        protected override String ContractName => CONTRACT_NAME;

        /// <summary>
        /// Private, so instances come only from At or Deploy, which resolve the default sender
        /// before calling it.
        /// </summary>
        private DbgEntry(
            IJsonRpcClient rpcClient,
            Address address,
            Address defaultFromAccount)
            : base(rpcClient, address, defaultFromAccount)
        {
            // The address is registered as a hex string together with the event types this
            // contract can emit, and EventLogUtil.Parse is consulted against that registration
            // first.
            EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), new[] {
                typeof(EvmPrint)
            });
        }

        // return an instance of DbgEntry
        public static async Task<DbgEntry> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null) {
            // When no sender is given, this asks the node for its accounts and uses the first one.
            return new DbgEntry(rpcClient, address, defaultFromAccount ?? (await rpcClient.Accounts())[0]);
        }
  
        #region Constructors
        public DbgEntry() {
        }

        #endregion
        #region Deploy / New
        /// <summary>
        /// Deploy DbgEntry.
        /// constructor params:  .
        /// </summary>
        public static async Task<DbgEntry> Deploy(
            IJsonRpcClient rpcClient,
            TransactionParams? transactionParams = null,
            Address? defaultFromAccount = null
            )
        {
            transactionParams = transactionParams ?? new TransactionParams();
            // The sender is resolved in order: the explicit argument, then transactionParams.From,
            // then the node's first account. For example, passing only transactionParams with From
            // set makes that address the default as well.
            defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
            // This fills From only when it is empty, so the deploy transaction and later calls
            // share a sender unless the caller set them apart.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;

            var constructorParamBytes = Array.Empty<byte>();
            // The contract has no constructor parameters, so an empty argument payload is appended
            // to the bytecode.
            var contractAddress = await ContractFactory.Deploy(
                rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);

            return new DbgEntry(
                rpcClient,
                contractAddress,
                defaultFromAccount.Value
                );
        }

        /// <summary>
        /// New (Deploy) DbgEntry contract
        /// constructor params:  .
        /// </summary>
        public static ContractDeployer<DbgEntry> New(
            IJsonRpcClient rpcClient,
            TransactionParams? transactionParams = null,
            Address? defaultFromAccount = null
            )
        {
            var constructorParamBytes = Array.Empty<byte>();
            // Unlike Deploy, this passes the sender arguments through unresolved and leaves
            // resolving them to ContractDeployer.
            return new ContractDeployer<DbgEntry>(
                rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorParamBytes);
        }
        #endregion
        #region Events
        #region EvmPrint
        /// <summary>
        /// Event class EvmPrint for event EvmPrint
        /// Signature: ac7ca0a94e285198d436d769bcb8fb1eeaf90caf667da852590812bf0459424a
        /// </summary>
        [EventSignature(SIGNATURE)]
        public class EvmPrint: EventLog
        {
            public const String SIGNATURE = "ac7ca0a94e285198d436d769bcb8fb1eeaf90caf667da852590812bf0459424a";
            public readonly String unamed0;

            public override String EventName => "EvmPrint";
            public override String EventSignature => SIGNATURE;
            /// <summary>
            /// The event's only argument is not indexed, so its value comes entirely from the log's
            /// data field.
            /// </summary>
            public EvmPrint(FilterLogObject log) : base(log)
            {
        
                /* indexed, decode */
                {
                    // Topic 0 of a log holds the event signature, so only the topics after it are
                    // indexed arguments.
                    var topicBytes = log.Topics.AsSpan().Slice(1).AsBytes();
                    // parse topics
                    var topicsAbiBuffer = new AbiDecodeBuffer(topicBytes);
                }
        
                /* not indexed, decode */
                {
                    // The data is decoded as one ABI string and stored in unamed0.
                    var nonIndexedAbiBuffer = new AbiDecodeBuffer(log.Data, "string");
                    DecoderFactory.Decode("string", ref nonIndexedAbiBuffer, ref unamed0);
                    // Each tuple gives name, Solidity type, whether it is indexed, and the value.
                    // The name is empty because the argument has none.
                    LogArgs = new []
                    {
                        ("", "string", false, unamed0 as Object)
                    };
                }    
            }
        }
        #endregion

        #endregion

        #region Fallback function
        /// <summary>
        /// Calling with empty calldata selects no function, so the contract's fallback runs.
        /// </summary>
        public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<Byte>());
        #endregion
        #region Methods        
        #region BYTECODE
        /// <summary>
        /// Deploy and New share this, so the bytecode is looked up and hex-decoded only once, on
        /// first use.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => {
            var byteCode = GeneratedSolcData<DbgEntry>
                .Default
                .GetSolcBytecodeInfo(CONTRACT_SOL_FILE, CONTRACT_NAME)
                .Bytecode;

            return byteCode.HexToBytes();
        });
        #endregion

        #endregion
    }


    #endregion

    #region ContractEventLogHelper

    public static class ContractEventLogHelper
    {
        public static EventLog? Parse(string eventSignatureHash, FilterLogObject log)
        {
            // A type registered for the emitting contract takes precedence over the fixed table
            // below.
            var eventLog =  EventLogUtil.Parse(eventSignatureHash, log);
            if (eventLog is not null)
                return eventLog;


            // Each key is the signature hash, an underscore, and the count of indexed topics as
            // two invariant digits. For example, a log with 3 topics yields suffix "_02".
            // Requiring the count means an event with the same signature but different indexing
            // falls through to null.
            return  $"{eventSignatureHash}_{(log.Topics.Length - 1).ToString("00", System.Globalization.CultureInfo.InvariantCulture)}" switch
            {
                "bd79b86ffe0ab8e8776151514217cd7cacd52c909f66475c3af44e129f0b00ff_03" => new AccessControl.RoleAdminChanged(log),
                "2f8788117e7eff1d82e926ec794901d17c78024a50270940304540a733656f0d_03" => new AccessControl.RoleGranted(log),
                "f6391f5c32d9c69d2a47ea670b442974b53935d1edc7fd64eb21e047a839171b_03" => new AccessControl.RoleRevoked(log),
                "8c5be1e5ebec7d5bd14f71427d1e84f3dd0314c0f7b2291e5b200ac8c7c3b925_02" => new IERC20.Approval(log),
                "ddf252ad1be2c89b69c2b068fc378daa952ba7f163c4a11628f55a4df523b3ef_02" => new IERC20.Transfer(log),
                "5195707473f8efccfc6920a32e52a73c298b00ce459cfea6691d662b55853d55_00" => new NFTClaimStage2WL.MintConfigUpdated(log),
                "f1a869817733568a4d9fdcfb9d02c2e19967dfa6635304703a7f6881b4285311_02" => new NFTClaimStage2WL.NFTClaimed(log),
                "5ca814e8750431ce4d53faa6b24fbf00f6b53f5918a00ab430c0473ba6263424_00" => new NFTClaimStage2WL.ParseUpdated(log),
                "ac7ca0a94e285198d436d769bcb8fb1eeaf90caf667da852590812bf0459424a_00" => new DbgEntry.EvmPrint(log),
                _ => null
                };
        }
    }

    #endregion
}

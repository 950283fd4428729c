/*
 * A typed client for an on-chain contract that binds an RPC client, a contract address and a
 * default sender account, and builds call objects whose input is ABI-encoded call data. At wraps a
 * contract already at a known address. Deploy and New both send the embedded compiled bytecode
 * with empty constructor arguments. The bytecode is decoded lazily, the first time either of them
 * reads it.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;
using Meadow.Contract;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;
using Meadow.Core.AbiEncoding;
using Meadow.Core.EthTypes;
#pragma warning disable 0219

namespace Meadow.DebugSol.Generated
{
    [SolidityContract(typeof(IClaimAbleNFT), "contracts/activity/NFTClaimStage2WL.sol", "IClaimAbleNFT")]
    public class IClaimAbleNFT : BaseContract
    {
        public const string CONTRACT_SOL_FILE = "contracts/activity/NFTClaimStage2WL.sol";
        public const string CONTRACT_NAME = "IClaimAbleNFT";
    
        protected override string ContractSolFilePath { get { return CONTRACT_SOL_FILE; } }
        protected override string ContractName { get { return CONTRACT_NAME; } }

        private IClaimAbleNFT(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
        {
           // Registers this address with an empty list of event types.
           EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), new Type[]{});
        }

        public static async Task<IClaimAbleNFT> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
        {
           // With no sender given, the node's first account becomes the default; an empty account
           // list makes the indexing throw.
           defaultFromAccount = defaultFromAccount ?? (await rpcClient.Accounts())[0];
           return new IClaimAbleNFT(rpcClient, address, defaultFromAccount.Value);
        }

	  public IClaimAbleNFT()
	  {
}
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async Task<IClaimAbleNFT> Deploy(IJsonRpcClient rpcClient, TransactionParams transactionParams = null, Address? defaultFromAccount = null)
        {
            transactionParams = transactionParams ?? new TransactionParams();
            // The sender comes from defaultFromAccount first, then transactionParams.From, then
            // the node's first account. The next line sets From only when it was unset, so an
            // explicit From is kept even if another default is passed.
            defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
            transactionParams.From = transactionParams.From ?? defaultFromAccount;
            var constructorParamBytes = Array.Empty<byte>();
            var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);
            return new IClaimAbleNFT(rpcClient, address, defaultFromAccount.Value);
        }
        
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static ContractDeployer<IClaimAbleNFT> New(IJsonRpcClient rpcClient, TransactionParams transactionParams = null, Address? defaultFromAccount = null)
        {
            byte[] constructorParamBytes = Array.Empty<byte>();
            // Passes the bytecode and empty constructor bytes to ContractDeployer instead of
            // sending a deployment here.
            return new ContractDeployer<IClaimAbleNFT>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorParamBytes);
        }
        
        public EthFunc safeMint(Address to, UInt256 tokenID)
        {
            // The call data is the selector for "safeMint(address,uint256)" followed by the two
            // encoded arguments.
            byte[] __input = EncoderUtil.GetFunctionCallBytes("safeMint(address,uint256)",
				EncoderFactory.LoadEncoder("address", ref to),
				EncoderFactory.LoadEncoder("uint256", ref tokenID));
			
            return EthFunc.Create(this, __input);
        }
        
        public EthFunc FallbackFunction
        {
            get
            {
                // Call data with no function selector makes the call go to the contract's fallback
                // function.
                return EthFunc.Create(this, Array.Empty<byte>());
            }
        }
        
        /// <summary>
        /// Because this is Lazy, the hex is decoded once, on the first read of Value, and later
        /// reads get the same array.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => Meadow.Core.Utils.HexUtil.HexToBytes(GeneratedSolcData<IClaimAbleNFT>.Default.GetSolcBytecodeInfo("contracts/activity/NFTClaimStage2WL.sol", "IClaimAbleNFT").Bytecode));
    }
}

namespace Meadow.DebugSol.Generated {



    /// <summary>
    /// Interface of the ERC20 Permit extension allowing approvals to be made via signatures, as defined in
    /// https://eips.ethereum.org/EIPS/eip-2612[EIP-2612].
    /// <p>
    /// Adds the <see cref="Meadow.DebugSol.Generated.IERC20Permit.permit"/> method, which can be used to change an account&#39;s ERC20 allowance (see {IERC20-allowance}) by
    /// presenting a message signed by the account. By not relying on {IERC20-approve}, the token holder account doesn&#39;t
    /// need to send a transaction, and thus is not required to hold Ether at all.
    /// </p>
    /// Compilation Warnings:
    ///   Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:45:9:
    ///    |
    /// 45 |         address owner,
    ///    |         ^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///   --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:55:9:
    ///    |
    /// 55 |         address owner
    ///    |         ^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:71:9:
    ///   |
    /// 71 |         address owner,
    ///   |         ^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:72:9:
    ///   |
    /// 72 |         address spender,
    ///   |         ^^^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:73:9:
    ///   |
    /// 73 |         uint256 value,
    ///   |         ^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:74:9:
    ///   |
    /// 74 |         uint256 deadline,
    ///   |         ^^^^^^^^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:75:9:
    ///   |
    /// 75 |         uint8 v,
    ///   |         ^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:76:9:
    ///   |
    /// 76 |         bytes32 r,
    ///   |         ^^^^^^^^^
    /// 
    /// Warning: Unused function parameter. Remove or comment out the variable name to silence this warning.
    ///  --> @openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol:77:9:
    ///   |
    /// 77 |         bytes32 s
    ///   |         ^^^^^^^^^
    /// </summary>
    [Meadow.Contract.SolidityContractAttribute(typeof(IERC20Permit), CONTRACT_SOL_FILE, CONTRACT_NAME)]
    public class IERC20Permit : Meadow.Contract.BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/token/ERC20/extensions/IERC20Permit.sol";
        public const string CONTRACT_NAME = "IERC20Permit";
        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
        protected override string ContractName => CONTRACT_NAME;
        private IERC20Permit(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
        {
            // No events are declared, so the registered type list is empty.
            Meadow.Contract.EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(withPrefix:true), new System.Type[] {
                });
        }

        #region Create contract access

        /// <summary>Returns a deployed contract at the address.</summary>
        /// <param name="rpcClient">The RPC client to use for contract communication.</param>
        /// <param name="address">The deployed address of the contract.</param>
        /// <param name="defaultFromAccount">Optional default account to send transactions from. If not provided, the first account from `eth_accounts` will be used.</param>
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.IERC20Permit> At(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // Falls back to the node's first account. An empty account list throws here.
            defaultFromAccount = defaultFromAccount ?? (await rpcClient.Accounts())[0];
            return new Meadow.DebugSol.Generated.IERC20Permit(rpcClient, address, defaultFromAccount.Value);
        }

        /// <summary>
        /// Constructs an instance of the contract facade without specifying a contract address or default from account.
        /// </summary>
        /// <remarks>If this constructor is used, the returned instance will not be usuable until you call <see cref="BaseContract.AttachExisting(Meadow.Core.EthTypes.Address, Meadow.Core.EthTypes.Address)"/>.</remarks>
        public IERC20Permit()
        {
        }
        #endregion
        #region Contract deployment
        /// <summary>
        /// Deployment is marked obsolete, so callers are warned at compile time that this contract
        /// is not expected to deploy as a working instance.
        /// </summary>
        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.IERC20Permit> Deploy(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            transactionParams = transactionParams ?? new Meadow.JsonRpc.Types.TransactionParams();
            // Sender precedence is the explicit default, then transactionParams.From, then the
            // node's first account.
            defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
            // From is filled in only when it was empty, so the deploy sender matches the facade
            // default.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;
            // There are no constructor parameters, so no bytes follow the bytecode.
            byte[] constructorArgBytes = System.Array.Empty<byte>();
            var address = await Meadow.Contract.ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorArgBytes);
            return new Meadow.DebugSol.Generated.IERC20Permit(rpcClient, address, defaultFromAccount.Value);
        }

        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.IERC20Permit> New(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // Deferred deployment passes transactionParams and the default account through as
            // given, including null.
            System.ReadOnlyMemory<byte> constructorArgBytes = System.Array.Empty<byte>();
            return new Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.IERC20Permit>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorArgBytes);
        }
        #endregion

        #region Function factory methods
        /// <summary>
        /// Returns the domain separator used in the encoding of the signature for <see cref="Meadow.DebugSol.Generated.IERC20Permit.permit"/>, as defined by {EIP712}.
        /// </summary>
        /// <returns>bytes32</returns>
        public Meadow.Contract.EthFunc<byte[]> DOMAIN_SEPARATOR()
        {
            // With no arguments, the call data is only the 4-byte selector.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("DOMAIN_SEPARATOR()", System.Array.Empty<Meadow.Core.AbiEncoding.IAbiTypeEncoder>());
            return Meadow.Contract.EthFunc.Create<byte[]>(this, data, "bytes32", Meadow.Core.AbiEncoding.DecoderFactory.Decode);
        }

        /// <summary>
        /// Returns the current nonce for <code>owner</code>. This value must be
        /// included whenever a signature is generated for <see cref="Meadow.DebugSol.Generated.IERC20Permit.permit"/>,
        /// <p>
        /// Every successful call to <see cref="Meadow.DebugSol.Generated.IERC20Permit.permit"/> increases <code>owner</code>&#39;s nonce by one. This
        /// prevents a signature from being used multiple times.
        /// </p>
        /// </summary>
        /// <param name="owner">address</param>
        /// <returns>uint256</returns>
        public Meadow.Contract.EthFunc<Meadow.Core.EthTypes.UInt256> nonces(Meadow.Core.EthTypes.Address owner)
        {
            // The call data is 36 bytes: the selector plus the owner address padded into one
            // 32-byte word.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("nonces(address)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref owner)
                });
            // The returned word is decoded as an unsigned 256-bit nonce.
            return Meadow.Contract.EthFunc.Create<Meadow.Core.EthTypes.UInt256>(this, data, "uint256", Meadow.Core.AbiEncoding.DecoderFactory.Decode);
        }

        /// <summary>
        /// Sets <code>value</code> as the allowance of <code>spender</code> over <code>owner</code>&#39;s tokens,
        /// given <code>owner</code>&#39;s signed approval.
        /// <p>
        /// Emits an <see cref="Meadow.DebugSol.Generated.IERC20.Approval"/> event.
        /// </p>
        /// </summary>
        /// <param name="owner">address</param>
        /// <param name="spender">address</param>
        /// <param name="value">uint256</param>
        /// <param name="deadline">uint256</param>
        /// <param name="v">uint8</param>
        /// <param name="r">byte32</param>
        /// <param name="s">byte32</param>
        /// <returns></returns>
        public Meadow.Contract.EthFunc permit(Meadow.Core.EthTypes.Address owner, Meadow.Core.EthTypes.Address spender, Meadow.Core.EthTypes.UInt256 value, Meadow.Core.EthTypes.UInt256 deadline, byte v, System.Collections.Generic.IEnumerable<byte> r, System.Collections.Generic.IEnumerable<byte> s)
        {
            // The encoder order must match the signature exactly, because every argument fills one
            // 32-byte word in sequence: 4 + 7 × 32 = 228 bytes. The uint8 v still takes a full
            // padded word.
            byte[] data = Meadow.Core.AbiEncoding.EncoderUtil.GetFunctionCallBytes("permit(address,address,uint256,uint256,uint8,bytes32,bytes32)", new Meadow.Core.AbiEncoding.IAbiTypeEncoder[] {
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref owner),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("address", ref spender),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("uint256", ref value),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("uint256", ref deadline),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("uint8", ref v),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref r),
                    Meadow.Core.AbiEncoding.EncoderFactory.LoadEncoder("bytes32", ref s)
                });
            // The function returns nothing, so no decoder is attached.
            return Meadow.Contract.EthFunc.Create(this, data);
        }

        /// <summary>
        /// Fallback function used to construct a function call with function data but no ABI encoding
        /// </summary>
        public Meadow.Contract.EthFunc FallbackFunction => Meadow.Contract.EthFunc.Create(this, System.Array.Empty<byte>());
        #endregion
        #region Contract bytecode
        /// <summary>
        /// Decoded once on first access and shared statically, so callers must not modify the
        /// returned array.
        /// </summary>
        public static System.Lazy<byte[]> BYTECODE_BYTES = new System.Lazy<byte[]>(() => Meadow.Core.Utils.HexUtil.HexToBytes(Meadow.Contract.GeneratedSolcData<IERC20Permit>.Default.GetSolcBytecodeInfo(CONTRACT_SOL_FILE, CONTRACT_NAME).Bytecode));
        #endregion
    } // IERC20Permit
} // Meadow.DebugSol.Generated

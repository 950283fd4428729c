namespace Meadow.DebugSol.Generated {



    /// <summary>
    /// Contract module that helps prevent reentrant calls to a function.
    /// Inheriting from <see cref="Meadow.DebugSol.Generated.ReentrancyGuard"/> will make the <see cref="Meadow.DebugSol.Generated.ReentrancyGuard.nonReentrant"/> modifier
    /// available, which can be applied to functions to make sure there are no nested
    /// (reentrant) calls to them.
    /// <p>
    /// Note that because there is a single <code>nonReentrant</code> guard, functions marked as
    /// <code>nonReentrant</code> may not call one another. This can be worked around by making
    /// those functions <code>private</code>, and then adding <code>external</code> <code>nonReentrant</code> entry
    /// points to them.
    /// </p>
    /// <p>
    /// TIP: If you would like to learn more about reentrancy and alternative ways
    /// to protect against it, check out our blog post
    /// <a href="https://blog.openzeppelin.com/reentrancy-after-istanbul/">Reentrancy After Istanbul</a>.
    /// </p>
    /// Compilation Warnings:
    ///   Warning: Visibility for constructor is ignored. If you want the contract to be non-deployable, making it "abstract" is sufficient.
    ///   --> @openzeppelin/contracts/security/ReentrancyGuard.sol:41:5:
    ///    |
    /// 41 |     constructor() {
    ///    |     ^ (Relevant source part starts here and spans across multiple lines).
    /// </summary>
    [Meadow.Contract.SolidityContractAttribute(typeof(ReentrancyGuard), CONTRACT_SOL_FILE, CONTRACT_NAME)]
    public class ReentrancyGuard : Meadow.Contract.BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/security/ReentrancyGuard.sol";
        public const string CONTRACT_NAME = "ReentrancyGuard";
        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
        protected override string ContractName => CONTRACT_NAME;
        private ReentrancyGuard(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
        {
            // The contract declares no events, so an empty type list is registered. The address is
            // still recorded for log lookup.
            Meadow.Contract.EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(withPrefix:true), new System.Type[] {
                });
        }

        #region Create contract access

        /// <summary>Returns a deployed contract at the address.</summary>
        /// <param name="rpcClient">The RPC client to use for contract communication.</param>
        /// <param name="address">The deployed address of the contract.</param>
        /// <param name="defaultFromAccount">Optional default account to send transactions from. If not provided, the first account from `eth_accounts` will be used.</param>
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.ReentrancyGuard> At(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.Core.EthTypes.Address address, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // Falls back to the node's first account. An empty account list throws here.
            defaultFromAccount = defaultFromAccount ?? (await rpcClient.Accounts())[0];
            return new Meadow.DebugSol.Generated.ReentrancyGuard(rpcClient, address, defaultFromAccount.Value);
        }

        /// <summary>
        /// Constructs an instance of the contract facade without specifying a contract address or default from account.
        /// </summary>
        public ReentrancyGuard()
        {
        }
        #endregion
        #region Contract deployment

        /// <summary>
        /// Deployment is marked obsolete, so callers are warned at compile time that this contract
        /// is not expected to deploy as a working instance.
        /// </summary>
        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async System.Threading.Tasks.Task<Meadow.DebugSol.Generated.ReentrancyGuard> Deploy(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            transactionParams = transactionParams ?? new Meadow.JsonRpc.Types.TransactionParams();
            // Sender precedence is the explicit default, then transactionParams.From, then the
            // node's first account.
            defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
            // The deploy sender is kept equal to the facade default unless the caller set From
            // themselves.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;
            // There is no constructor argument to encode, so nothing follows the bytecode.
            byte[] constructorArgBytes = System.Array.Empty<byte>();
            var address = await Meadow.Contract.ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorArgBytes);
            return new Meadow.DebugSol.Generated.ReentrancyGuard(rpcClient, address, defaultFromAccount.Value);
        }

        [System.Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.ReentrancyGuard> New(Meadow.JsonRpc.Client.IJsonRpcClient rpcClient, Meadow.JsonRpc.Types.TransactionParams transactionParams = null, Meadow.Core.EthTypes.Address? defaultFromAccount = null)
        {
            // Deferred deployment passes transactionParams and the default account through
            // unmodified, including null.
            System.ReadOnlyMemory<byte> constructorArgBytes = System.Array.Empty<byte>();
            return new Meadow.Contract.ContractDeployer<Meadow.DebugSol.Generated.ReentrancyGuard>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorArgBytes);
        }
        #endregion

        #region Function factory methods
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
        public static System.Lazy<byte[]> BYTECODE_BYTES = new System.Lazy<byte[]>(() => Meadow.Core.Utils.HexUtil.HexToBytes(Meadow.Contract.GeneratedSolcData<ReentrancyGuard>.Default.GetSolcBytecodeInfo(CONTRACT_SOL_FILE, CONTRACT_NAME).Bytecode));
        #endregion
    } // ReentrancyGuard
} // Meadow.DebugSol.Generated

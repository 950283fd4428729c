namespace Meadow.DebugSol.Generated
{
    using System;
    using System.Threading.Tasks;
    using Meadow.Contract;
    using Meadow.Core.Utils;
    using Meadow.JsonRpc.Client;
    using Meadow.JsonRpc.Types;
    using EthAddress = Meadow.Core.EthTypes.Address;

    [SolidityContractAttribute(typeof(SafeERC20), "@openzeppelin/contracts/token/ERC20/utils/SafeERC20.sol", "SafeERC20")]
    public class SafeERC20 : BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/token/ERC20/utils/SafeERC20.sol";
        public const string CONTRACT_NAME = "SafeERC20";

        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;

        protected override string ContractName => CONTRACT_NAME;

        // In scenarios where contract is created out of scope of ContractBinding (generated code),
        // this constructor should be used to enable event parsing.
        // Since known contract addresses map has Address as a key, having multiple instances of a contract
        // at the same address is not supported - last one will be in effect.
        private SafeERC20(IJsonRpcClient rpcClient, EthAddress address, EthAddress defaultFromAccount)
            : base(rpcClient, address, defaultFromAccount)
        {
            // No event types are registered because this library declares no events, so logs from
            // this address are not decoded into typed events.
            EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), Array.Empty<Type>());
        }

        // Use this creator when the contract is already deployed.
        // The contract supports all of its functions.
        public static async Task<SafeERC20> At(IJsonRpcClient rpcClient, EthAddress address, EthAddress? defaultFromAccount = null)
        {
            // Falls back to the node's first account; this fails if the node exposes none.
            defaultFromAccount ??= (await rpcClient.Accounts())[0];
            return new SafeERC20(rpcClient, address, defaultFromAccount.Value);
        }

        public SafeERC20()
        {
        }

        // Use transactionParams for arguments input about deploying contract.
        public static async Task<SafeERC20> Deploy(IJsonRpcClient rpcClient, TransactionParams transactionParams = null,
            EthAddress? defaultFromAccount = null)
        {
            // Ensures a non-null parameter object so From can be assigned below.
            transactionParams ??= new TransactionParams();

            // An explicit defaultFromAccount takes priority, then the transaction's From, and only
            // then the first node account.
            defaultFromAccount ??= transactionParams.From ?? (await rpcClient.Accounts())[0];
            // From is only filled when unset, so a caller-provided sender is never overwritten.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;

            // Constructor with no params
            var constructorParamBytes = Array.Empty<byte>();

            // The library has no constructor, so empty argument bytes follow the bytecode.
            var contractAddress = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);
            return new SafeERC20(rpcClient, contractAddress, defaultFromAccount.Value);
        }

        // Use transactionParams for arguments input about deploying contract.
        public static ContractDeployer<SafeERC20> New(IJsonRpcClient rpcClient,
            TransactionParams transactionParams = null, EthAddress? defaultFromAccount = null)
        {
            // Constructor with no args
            var constructorInputBytes = Array.Empty<byte>();

            // Defaults for sender and parameters are resolved by the deployer, not here.
            return new ContractDeployer<SafeERC20>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorInputBytes);
        }

        /// <summary>
        /// Calling with empty data targets the fallback; a library without one will revert.
        /// </summary>
        public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<byte>());
        /// <summary>
        /// Compiler bytecode is parsed once on first use and shared by all Deploy and New calls for
        /// this type.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(()
            => HexUtil.HexToBytes(GeneratedSolcData<SafeERC20>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/token/ERC20/utils/SafeERC20.sol", "SafeERC20").Bytecode));
    }

    [SolidityContractAttribute(typeof(AddressLibrary), "@openzeppelin/contracts/utils/Address.sol", "Address")]
    public class AddressLibrary : BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/Address.sol";
        public const string CONTRACT_NAME = "Address";

        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;

        protected override string ContractName => CONTRACT_NAME;

        // In scenarios where contract is created out of scope of ContractBinding (generated code),
        // this constructor should be used to enable event parsing.
        // Since known contract addresses map has Address as a key, having multiple instances of a contract
        // at the same address is not supported - last one will be in effect.
        private AddressLibrary(IJsonRpcClient rpcClient, EthAddress address, EthAddress defaultFromAccount)
            : base(rpcClient, address, defaultFromAccount)
        {
            // This library declares no events, so an empty type list is registered for its
            // address.
            EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), Array.Empty<Type>());
        }

        // Use this creator when the contract is already deployed.
        // The contract supports all of its functions.
        public static async Task<AddressLibrary> At(IJsonRpcClient rpcClient, EthAddress address, EthAddress? defaultFromAccount = null)
        {
            // The first node account is used as the default sender when none is supplied.
            defaultFromAccount ??= (await rpcClient.Accounts())[0];
            return new AddressLibrary(rpcClient, address, defaultFromAccount.Value);
        }

        public AddressLibrary()
        {
        }

        // Use transactionParams for arguments input about deploying contract.
        public static async Task<AddressLibrary> Deploy(IJsonRpcClient rpcClient, TransactionParams transactionParams = null,
            EthAddress? defaultFromAccount = null)
        {
            transactionParams ??= new TransactionParams();

            // Sender resolution order is defaultFromAccount, then transactionParams.From, then the
            // first node account.
            defaultFromAccount ??= transactionParams.From ?? (await rpcClient.Accounts())[0];
            // The transaction's own From is kept if it was set, even if defaultFromAccount
            // differs.
            transactionParams.From = transactionParams.From ?? defaultFromAccount;

            // Constructor with no params
            var constructorParamBytes = Array.Empty<byte>();

            // The deployment carries no constructor arguments.
            var contractAddress = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);
            return new AddressLibrary(rpcClient, contractAddress, defaultFromAccount.Value);
        }

        // Use transactionParams for arguments input about deploying contract.
        public static ContractDeployer<AddressLibrary> New(IJsonRpcClient rpcClient,
            TransactionParams transactionParams = null, EthAddress? defaultFromAccount = null)
        {
            // Constructor with no args
            var constructorInputBytes = Array.Empty<byte>();

            // The deployer receives the unresolved defaults and applies them when it runs.
            return new ContractDeployer<AddressLibrary>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorInputBytes);
        }

        /// <summary>
        /// Empty call data is sent, so only a fallback or receive function could handle it.
        /// </summary>
        public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<byte>());
        /// <summary>
        /// Bytecode is read from compiler output only when first requested.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(()
            => HexUtil.HexToBytes(GeneratedSolcData<AddressLibrary>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/Address.sol", "Address").Bytecode));
    }

    [SolidityContractAttribute(typeof(Context), "@openzeppelin/contracts/utils/Context.sol", "Context")]
    public class Context : BaseContract
    {
        public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/Context.sol";
        public const string CONTRACT_NAME = "Context";

        protected override string ContractSolFilePath => CONTRACT_SOL_FILE;

        protected override string ContractName => CONTRACT_NAME;

        // In scenarios where contract is created out of scope of ContractBinding (generated code),
        // this constructor should be used to enable event parsing.
        // Since known contract addresses map has Address as a key, having multiple instances of a contract
        // at the same address is not supported - last one will be in effect.
        private Context(IJsonRpcClient rpcClient, EthAddress address, EthAddress defaultFromAccount)
            : base(rpcClient, address, defaultFromAccount)
        {
            // Context emits no events, so nothing is mapped for log parsing at this address.
            EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), Array.Empty<Type>());
        }

        // Use this creator when the contract is already deployed.
        // The contract supports all of its functions.
        public static async Task<Context> At(IJsonRpcClient rpcClient, EthAddress address, EthAddress? defaultFromAccount = null)
        {
            // The first node account is the default sender; an empty account list makes this
            // throw.
            defaultFromAccount ??= (await rpcClient.Accounts())[0];
            return new Context(rpcClient, address, defaultFromAccount.Value);
        }

        public Context()
        {
        }

        /// WARNING: Type does not implement all functions so it cannot be deployed.

        // Use transactionParams for arguments input about deploying contract.
        // The contract does not support all of its functions.
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static async Task<Context> Deploy(IJsonRpcClient rpcClient, TransactionParams transactionParams = null,
            EthAddress? defaultFromAccount = null)
        {
            transactionParams ??= new TransactionParams();

            // An explicit default wins over transactionParams.From, which wins over the node's
            // first account.
            defaultFromAccount ??= transactionParams.From ?? (await rpcClient.Accounts())[0];
            transactionParams.From = transactionParams.From ?? defaultFromAccount;

            // Constructor with no params
            var constructorParamBytes = Array.Empty<byte>();

            // Context is abstract, so this deployment is not expected to yield a working contract.
            var contractAddress = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorParamBytes);
            return new Context(rpcClient, contractAddress, defaultFromAccount.Value);
        }

        /// WARNING: Type does not implement all functions so it cannot be deployed.

        // Use transactionParams for arguments input about deploying contract.
        [Obsolete("This contract does not implement all functions and cannot be deployed.")]
        public static ContractDeployer<Context> New(IJsonRpcClient rpcClient,
            TransactionParams transactionParams = null, EthAddress? defaultFromAccount = null)
        {
            // Constructor with no args
            var constructorInputBytes = Array.Empty<byte>();

            // Same bytecode and empty arguments as Deploy; sender defaults are resolved inside the
            // deployer.
            return new ContractDeployer<Context>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorInputBytes);
        }

        public EthFunc FallbackFunction => EthFunc.Create(this, Array.Empty<byte>());
        /// <summary>
        /// Compiler data is loaded lazily, on first access to Value.
        /// </summary>
        public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(()
            => HexUtil.HexToBytes(GeneratedSolcData<Context>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/Context.sol", "Context").Bytecode));
    }
}

/*
 * Wraps six Solidity contracts as C# classes that all follow one pattern. Each class either binds
 * to an existing address through At or deploys its stored bytecode through Deploy or New.
 * Instances made by At and Deploy carry an RPC client, the contract address and a default sender,
 * and the private constructor also registers that address for event-log decoding. Bytecode sits in
 * a per-class static Lazy field that only the deploy paths read, so At never loads it. Contract
 * calls ABI-encode their arguments against a signature string and pass the call bytes to
 * EthFunc.Create together with a return-type decoder.
 */
using Meadow.Contract;
using Meadow.Core.AbiEncoding;
using Meadow.Core.EthTypes;
using Meadow.Core.Utils;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Meadow.DebugSol.Generated
{
  #region Contracts

  /// <summary>
  /// Ties the class to its Solidity source path and contract name; the constants passed here are
  /// the same ones the overrides below return, so changing a constant changes both.
  /// </summary>
  [SolidityContract(typeof(ERC165), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class ERC165 : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/introspection/ERC165.sol";
    public const string CONTRACT_NAME = "ERC165";
    /// <summary>
    /// These overrides hand the constants to BaseContract. The same path is also written out as a
    /// literal in the GetSolcBytecodeInfo call at the bottom of the class, so the two must be kept
    /// in step by hand.
    /// </summary>
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    /// <summary>
    /// Private, so within this class only At and Deploy create bound instances, and both resolve a
    /// sender account before calling it.
    /// </summary>
    private ERC165(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      // Registers this address for event decoding so that logs emitted from it during calls can be
      // matched to known event types. No event types are passed, so none are added for this
      // contract.
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    public static async Task<ERC165> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      // An explicit sender wins; otherwise the first account the node reports is used, and
      // indexing entry zero fails if the node reports no accounts.
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new ERC165(rpcClient, address, account);
    }
    /// <summary>
    /// Passes nothing to the base constructor, so none of the client, address or sender that the
    /// private constructor supplies is set, and the event registration does not run.
    /// </summary>
    public ERC165() { }

    /// <summary>
    /// Obsolete makes every call site show the attached message as a build warning, but the body
    /// still runs the same deploy path as the classes below.
    /// </summary>
    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static async Task<ERC165> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      // Sender precedence is defaultFromAccount, then transactionParams.From, then the node's
      // first account. For example, with defaultFromAccount = A and From = B, the wrapper's
      // default sender is A, while the deploy transaction is still sent from B.
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      // Fills From only when it was empty, so in the usual case the transaction and the wrapper
      // share one sender. When the caller passed its own TransactionParams, that object keeps the
      // filled-in From afterwards.
      transactionParams.From = transactionParams.From ?? account;
      // No constructor arguments are encoded, so the deploy sends only the bytecode.
      var constructorCalldata = new byte[] { };
      // The first read of BYTECODE_BYTES.Value looks up and decodes the hex bytecode; later
      // deploys of this class reuse the cached array.
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new ERC165(rpcClient, address, account);
    }

    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static ContractDeployer<ERC165> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      // Unlike Deploy, this resolves no sender: transactionParams and defaultFromAccount are
      // forwarded exactly as given, possibly null, while the bytecode is loaded right away by
      // reading the Lazy value.
      return new ContractDeployer<ERC165>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }

    public EthFunc<bool> supportsInterface(IEnumerable<byte> interfaceId)
    {
      // Encodes the one argument as bytes4. The order of entries in this array must match the
      // parameter order in the signature string below.
      var input = new IAbiTypeEncoder[]
      {
          EncoderFactory.LoadEncoder("bytes4", ref interfaceId),
      };
      // The signature text must match the Solidity declaration exactly, with its types and no
      // spaces, because the ABI function selector is the first four bytes of the Keccak-256 hash
      // of this string.
      var functionCalldata = EncoderUtil.GetFunctionCallBytes("supportsInterface(bytes4)", input);
      // Returns a call object rather than the answer itself; the result is decoded using the ABI
      // type name bool, which must agree with the type argument.
      return EthFunc.Create<bool>(this, functionCalldata, "bool", DecoderFactory.Decode);
    }

    /// <summary>
    /// Empty calldata carries no function selector, which under the ABI routes the call to the
    /// contract's fallback or receive function. Each read of this property builds a new EthFunc.
    /// </summary>
    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// Static, so every ERC165 instance shares it. The solc data lookup and hex decoding run once,
    /// on the first Value read, which in this class happens only in Deploy and New.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<ERC165>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/introspection/ERC165.sol", "ERC165").Bytecode));
  }
  /// <summary>
  /// Same wrapper shape as ERC165, with its own path constants and its own separate bytecode cache.
  /// </summary>
  [SolidityContract(typeof(IERC165), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class IERC165 : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/introspection/IERC165.sol";
    public const string CONTRACT_NAME = "IERC165";
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    private IERC165(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      // Logs from this address can then be matched to registered event types while calls run.
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    public static async Task<IERC165> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      // Same default-sender rule as in ERC165.At: the first node account is used when no sender is
      // passed.
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new IERC165(rpcClient, address, account);
    }
    public IERC165() { }

    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static async Task<IERC165> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      // Same precedence as in ERC165.Deploy; the node is asked for accounts only when both
      // defaultFromAccount and From are null.
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      transactionParams.From = transactionParams.From ?? account;
      var constructorCalldata = new byte[] { };
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new IERC165(rpcClient, address, account);
    }

    [Obsolete("This contract does not implement all functions and cannot be deployed.")]
    public static ContractDeployer<IERC165> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      return new ContractDeployer<IERC165>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }

    /// <summary>
    /// Returns true if this contract implements the interface defined by
    /// `interfaceId`.
    /// </summary>
    public EthFunc<bool> supportsInterface(IEnumerable<byte> interfaceId)
    {
      // The interfaceId bytes go into the bytes4 encoder as the only argument.
      var input = new IAbiTypeEncoder[]
      {
          EncoderFactory.LoadEncoder("bytes4", ref interfaceId),
      };
      // Identical signature and encoding to ERC165.supportsInterface, so both wrappers produce the
      // same call bytes for the same interfaceId.
      var functionCalldata = EncoderUtil.GetFunctionCallBytes("supportsInterface(bytes4)", input);
      return EthFunc.Create<bool>(this, functionCalldata, "bool", DecoderFactory.Decode);
    }

    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// Keyed on IERC165 through GeneratedSolcData&lt;IERC165&gt;, so it resolves separately from
    /// the ERC165 cache even though both use the same lookup shape.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<IERC165>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/introspection/IERC165.sol", "IERC165").Bytecode));
  }
  /// <summary>
  /// Has no function wrappers beyond the fallback; the class is used for binding, deploying and
  /// event registration.
  /// </summary>
  [SolidityContract(typeof(Math), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class Math : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/math/Math.sol";
    public const string CONTRACT_NAME = "Math";
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    private Math(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    public static async Task<Math> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new Math(rpcClient, address, account);
    }
    public Math() { }
    /// <summary>
    /// Not marked Obsolete, unlike the two deploy methods above, but it follows the same sender
    /// resolution and deploy sequence.
    /// </summary>
    public static async Task<Math> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      transactionParams.From = transactionParams.From ?? account;
      var constructorCalldata = new byte[] { };
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new Math(rpcClient, address, account);
    }
    /// <summary>
    /// Forwards the caller's parameters without resolving a sender, like the other New methods.
    /// </summary>
    public static ContractDeployer<Math> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      return new ContractDeployer<Math>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }
    /// <summary>
    /// As in the other classes, the only call wrapper here sends empty calldata.
    /// </summary>
    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// Looks up the bytecode under the Math.sol path and the Math contract name; a mismatch with
    /// the constants above would load bytecode for a different entry.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<Math>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/math/Math.sol", "Math").Bytecode));
  }
  /// <summary>
  /// Same binding and deploy pattern as Math, again with no function wrappers beyond the fallback.
  /// </summary>
  [SolidityContract(typeof(SignedMath), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class SignedMath : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/math/SignedMath.sol";
    public const string CONTRACT_NAME = "SignedMath";
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    private SignedMath(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    public static async Task<SignedMath> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new SignedMath(rpcClient, address, account);
    }
    public SignedMath() { }
    /// <summary>
    /// If defaultFromAccount is null and From is set, both the wrapper and the transaction use
    /// From, and the node is never asked for accounts.
    /// </summary>
    public static async Task<SignedMath> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      transactionParams.From = transactionParams.From ?? account;
      var constructorCalldata = new byte[] { };
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new SignedMath(rpcClient, address, account);
    }
    public static ContractDeployer<SignedMath> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      return new ContractDeployer<SignedMath>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }
    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// Decoded only on first access; creating SignedMath instances through At does not touch it.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<SignedMath>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/math/SignedMath.sol", "SignedMath").Bytecode));
  }
  /// <summary>
  /// Same pattern as Math and SignedMath, bound to the Strings.sol path.
  /// </summary>
  [SolidityContract(typeof(Strings), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class Strings : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/Strings.sol";
    public const string CONTRACT_NAME = "Strings";
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    private Strings(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    public static async Task<Strings> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new Strings(rpcClient, address, account);
    }
    public Strings() { }
    public static async Task<Strings> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      transactionParams.From = transactionParams.From ?? account;
      var constructorCalldata = new byte[] { };
      // Awaits the deploy before building the wrapper, so the returned instance always holds the
      // address the deploy reported.
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new Strings(rpcClient, address, account);
    }
    public static ContractDeployer<Strings> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      return new ContractDeployer<Strings>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }
    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// The path and name passed here match CONTRACT_SOL_FILE and CONTRACT_NAME above.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<Strings>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/Strings.sol", "Strings").Bytecode));
  }
  /// <summary>
  /// Same pattern as the other classes, bound to the EnumerableSet.sol path.
  /// </summary>
  [SolidityContract(typeof(EnumerableSet), CONTRACT_SOL_FILE, CONTRACT_NAME)]
  public class EnumerableSet : BaseContract
  {
    public const string CONTRACT_SOL_FILE = "@openzeppelin/contracts/utils/structs/EnumerableSet.sol";
    public const string CONTRACT_NAME = "EnumerableSet";
    protected override string ContractSolFilePath => CONTRACT_SOL_FILE;
    protected override string ContractName => CONTRACT_NAME;
    private EnumerableSet(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount)
        : base(rpcClient, address, defaultFromAccount)
    {
      EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true));
    }
    /// <summary>
    /// Binds to an address that already exists without checking what code it holds; bytecode is not
    /// read here.
    /// </summary>
    public static async Task<EnumerableSet> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
    {
      var account = defaultFromAccount ?? (await rpcClient.Accounts())[0];
      return new EnumerableSet(rpcClient, address, account);
    }
    public EnumerableSet() { }
    public static async Task<EnumerableSet> Deploy(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      transactionParams ??= new TransactionParams();
      var account = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
      transactionParams.From = transactionParams.From ?? account;
      var constructorCalldata = new byte[] { };
      var address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams, constructorCalldata);
      return new EnumerableSet(rpcClient, address, account);
    }
    /// <summary>
    /// The ContractDeployer receives the decoded bytecode and empty constructor calldata alongside
    /// the caller's parameters.
    /// </summary>
    public static ContractDeployer<EnumerableSet> New(IJsonRpcClient rpcClient, TransactionParams? transactionParams = null, Address? defaultFromAccount = null)
    {
      var constructorCalldata = new byte[] { };
      return new ContractDeployer<EnumerableSet>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, constructorCalldata);
    }
    public EthFunc FallbackFunction => EthFunc.Create(this, new byte[] { });
    /// <summary>
    /// Like every BYTECODE_BYTES field here, this is a public static field shared by all instances
    /// of its class.
    /// </summary>
    public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<EnumerableSet>.Default.GetSolcBytecodeInfo("@openzeppelin/contracts/utils/structs/EnumerableSet.sol", "EnumerableSet").Bytecode));
  }
  #endregion Contracts
}

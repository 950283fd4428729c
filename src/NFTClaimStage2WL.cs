#pragma warning disable 1591

namespace Meadow.DebugSol.Generated
{
	using Meadow.Core.EthTypes;
	using Meadow.JsonRpc.Types;
	using Meadow.JsonRpc.Client;
	using Meadow.Contract;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using Meadow.Core.AbiEncoding;
	using Meadow.Core.Utils;
	using System.Runtime.InteropServices;
	using System;

	/// <summary>
	/// The path and name in this attribute repeat CONTRACT_SOL_FILE and CONTRACT_NAME as literals,
	/// so renaming the contract means editing both places.
	/// </summary>
	[SolidityContract(typeof(NFTClaimStage2WL), "contracts/activity/NFTClaimStage2WL.sol", "NFTClaimStage2WL")]
	public class NFTClaimStage2WL : BaseContract
	{
		/// <summary>
		/// The lookup inside BYTECODE_BYTES also repeats these two strings as literals, so they
		/// must stay in step with these constants.
		/// </summary>
		public const string CONTRACT_SOL_FILE = "contracts/activity/NFTClaimStage2WL.sol";
		public const string CONTRACT_NAME = "NFTClaimStage2WL";
		/// <summary>
		/// The base class reads this override and ContractName to identify which contract the
		/// instance stands for.
		/// </summary>
		protected override string ContractSolFilePath
		{
			get { return CONTRACT_SOL_FILE; }
		}

		protected override string ContractName
		{
			get { return CONTRACT_NAME; }
		}

		/// <summary>
		/// This constructor is private, so outside code gets a bound instance through At or Deploy.
		/// Each construction registers the same six event classes under the address's hex string,
		/// so building two wrappers for one address registers them twice.
		/// </summary>
		private NFTClaimStage2WL(IJsonRpcClient rpcClient, Address address, Address defaultFromAccount) : base(rpcClient, address, defaultFromAccount)
		{
			EventLogUtil.RegisterDeployedContractEventTypes(address.GetHexString(true), new System.Type[]{ typeof(MintConfigUpdated), typeof(NFTClaimed), typeof(ParseUpdated), typeof(RoleAdminChanged), typeof(RoleGranted), typeof(RoleRevoked) });
		}

		/// <summary>
		/// Binds without sending anything and without checking that code exists at the address.
		/// With no default account it awaits the node's account list and takes index 0, so an empty
		/// list makes that index throw.
		/// </summary>
		public static async Task<NFTClaimStage2WL> At(IJsonRpcClient rpcClient, Address address, Address? defaultFromAccount = null)
		{
			defaultFromAccount = defaultFromAccount ?? (await rpcClient.Accounts())[0];
			return new NFTClaimStage2WL(rpcClient, address, defaultFromAccount.Value);
		}

		/// <summary>
		/// Takes no client, address or default account, so a wrapper made here has nothing to send
		/// calls to.
		/// </summary>
		public NFTClaimStage2WL()
		{
		}

		/// <summary>
		/// The sender is picked in this order: the explicit defaultFromAccount, then
		/// transactionParams.From, then the node's first account. For example, passing only From =
		/// A gives A for both the deploy and later calls.
		/// </summary>
		public static async Task<NFTClaimStage2WL> Deploy(Address _nftAddress, UInt256 _nftIdStart, (UInt256 startTime, Address feeTo, UInt256 fee, Address mintStage1, UInt256 mintStage1EndAt) _mintConfig, IJsonRpcClient rpcClient, TransactionParams transactionParams = null, Address? defaultFromAccount = null)
		{
			transactionParams ??= new TransactionParams();
			defaultFromAccount = defaultFromAccount ?? transactionParams.From ?? (await rpcClient.Accounts())[0];
			// If both defaultFromAccount B and From A are given, the deployment is sent from A
			// while the wrapper's default sender becomes B.
			transactionParams.From = transactionParams.From ?? defaultFromAccount;
			// Constructor arguments are ABI-encoded in constructor order: NFT address, first id,
			// then the config struct as a static tuple, its five fields as five words in order.
			byte[] encodedConstructorArgs = EncoderUtil.Encode(
				EncoderFactory.LoadEncoder<Address>("address", ref _nftAddress),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _nftIdStart),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.startTime),
				EncoderFactory.LoadEncoder<Address>("address", ref _mintConfig.feeTo),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.fee),
				EncoderFactory.LoadEncoder<Address>("address", ref _mintConfig.mintStage1),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.mintStage1EndAt)
			);
			// The deployment transaction carries the cached bytecode with the encoded arguments
			// appended. The awaited result is the new contract address, and the wrapper is bound
			// to it.
			Address address = await ContractFactory.Deploy(rpcClient, BYTECODE_BYTES.Value, transactionParams,
				encodedConstructorArgs);
			return new NFTClaimStage2WL(rpcClient, address, defaultFromAccount.Value);
		}

		/// <summary>
		/// Uses the same argument encoding as Deploy, so any change to one must be made to the
		/// other. Unlike Deploy, it awaits nothing and does not fill in a sender; transactionParams
		/// and defaultFromAccount go to the ContractDeployer unchanged.
		/// </summary>
		public static ContractDeployer<NFTClaimStage2WL> New(Address _nftAddress, UInt256 _nftIdStart, (UInt256 startTime, Address feeTo, UInt256 fee, Address mintStage1, UInt256 mintStage1EndAt) _mintConfig, IJsonRpcClient rpcClient, TransactionParams transactionParams = null, Address? defaultFromAccount = null)
		{
			byte[] encodedConstructorArgs = EncoderUtil.Encode(
				EncoderFactory.LoadEncoder<Address>("address", ref _nftAddress),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _nftIdStart),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.startTime),
				EncoderFactory.LoadEncoder<Address>("address", ref _mintConfig.feeTo),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.fee),
				EncoderFactory.LoadEncoder<Address>("address", ref _mintConfig.mintStage1),
				EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintConfig.mintStage1EndAt)
			);
			return new ContractDeployer<NFTClaimStage2WL>(rpcClient, BYTECODE_BYTES.Value, transactionParams, defaultFromAccount, encodedConstructorArgs);
		}

		/// <summary>
		/// The hex bytecode is looked up and converted to bytes on the first read of Value, then
		/// cached for all instances. The field is public, static and not readonly.
		/// </summary>
		public static Lazy<byte[]> BYTECODE_BYTES = new Lazy<byte[]>(() => HexUtil.HexToBytes(GeneratedSolcData<NFTClaimStage2WL>.Default.GetSolcBytecodeInfo("contracts/activity/NFTClaimStage2WL.sol", "NFTClaimStage2WL").Bytecode));

		/// <summary>
		/// The attribute and the EventSignature property read the same SIGNATURE constant, which
		/// ties the class to its log topic.
		/// </summary>
		[EventSignature(SIGNATURE)]
		public class MintConfigUpdated : EventLog
		{
			public const string SIGNATURE = "5195707473f8efccfc6920a32e52a73c298b00ce459cfea6691d662b55853d55";

			/// <summary>
			/// Has the same five fields, in the same order, as the tuple that mintConfig returns
			/// and that updateMintConfig takes.
			/// </summary>
			public readonly (UInt256 startTime, Address feeTo, UInt256 fee, Address mintStage1, UInt256 mintStage1EndAt) config;

			public override string EventName
			{
				get
				{
					return "MintConfigUpdated";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public MintConfigUpdated(FilterLogObject log) : base(log)
			{
				// Slice(1) skips topic 0, which holds the event signature for non-anonymous
				// events. MemoryMarshal.AsBytes views the remaining Data values as one byte span
				// without copying them. This event has no indexed arguments, so the topic buffer
				// is built but never read.
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[] { };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				Span<byte> data_in = log.Data;
				// The tuple is decoded as five consecutive words from the data. Reordering these
				// types or the Decode calls below would put values into the wrong fields.
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { "uint256", "address", "uint256", "address", "uint256" };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				DecoderFactory.Decode(data_types[0], ref data_abiDecodeBuffer, out config.startTime);
				DecoderFactory.Decode(data_types[1], ref data_abiDecodeBuffer, out config.feeTo);
				DecoderFactory.Decode(data_types[2], ref data_abiDecodeBuffer, out config.fee);
				DecoderFactory.Decode(data_types[3], ref data_abiDecodeBuffer, out config.mintStage1);
				DecoderFactory.Decode(data_types[4], ref data_abiDecodeBuffer, out config.mintStage1EndAt);
				// The config is reported as a single non-indexed value whose type string is the
				// whole tuple.
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("config", "(uint256,address,uint256,address,uint256)", false, config) };
			}
		}

		[EventSignature(SIGNATURE)]
		public class NFTClaimed : EventLog
		{
			public const string SIGNATURE = "f1a869817733568a4d9fdcfb9d02c2e19967dfa6635304703a7f6881b4285311";

			public readonly Address nftAddress;

			public readonly Address to;

			public readonly UInt256[] ids;

			public override string EventName
			{
				get
				{
					return "NFTClaimed";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public NFTClaimed(FilterLogObject log) : base(log)
			{
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				// Topic 1 decodes to nftAddress and topic 2 decodes to to, in that order.
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[]{ "address", "address" };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				DecoderFactory.Decode(indexed_args[0], ref topics_abiDecodeBuffer, out nftAddress);
				DecoderFactory.Decode(indexed_args[1], ref topics_abiDecodeBuffer, out to);
				Span<byte> data_in = log.Data;
				// The ids array is dynamic, so it sits in the data and not in the topics. Indexing
				// it would have stored only a hash of it in a topic.
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { "uint256[]" };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				// The element encoder passed here tells the array decoder how to read each entry
				// as a uint256. The __TypeBase out value is not used.
				DecoderFactory.Decode<UInt256>(data_types[0], ref data_abiDecodeBuffer, out ids, EncoderFactory.LoadEncoder<UInt256>("uint256", out UInt256 __TypeBase));
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("nftAddress", "address", true, nftAddress), ("to", "address", true, to), ("ids", "uint256[]", false, ids) };
			}
		}

		[EventSignature(SIGNATURE)]
		public class ParseUpdated : EventLog
		{
			public const string SIGNATURE = "5ca814e8750431ce4d53faa6b24fbf00f6b53f5918a00ab430c0473ba6263424";

			public readonly UInt256 _parse;

			public override string EventName
			{
				get
				{
					return "ParseUpdated";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public ParseUpdated(FilterLogObject log) : base(log)
			{
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[] { };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				Span<byte> data_in = log.Data;
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { "uint256" };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				// The log data holds one word, and it is the only value this event carries.
				DecoderFactory.Decode(data_types[0], ref data_abiDecodeBuffer, out _parse);
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("_parse", "uint256", false, _parse) };
			}
		}

		[EventSignature(SIGNATURE)]
		public class RoleAdminChanged : EventLog
		{
			public const string SIGNATURE = "bd79b86ffe0ab8e8776151514217cd7cacd52c909f66475c3af44e129f0b00ff";

			public readonly Byte[] role;

			public readonly Byte[] previousAdminRole;

			public readonly Byte[] newAdminRole;

			public override string EventName
			{
				get
				{
					return "RoleAdminChanged";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public RoleAdminChanged(FilterLogObject log) : base(log)
			{
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				// All three role values are indexed bytes32, taken in order from topics 1 to 3.
				// The data is expected to be empty, so the data buffer is built but nothing is
				// decoded from it.
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[]{ "bytes32", "bytes32", "bytes32" };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				DecoderFactory.Decode(indexed_args[0], ref topics_abiDecodeBuffer, out role);
				DecoderFactory.Decode(indexed_args[1], ref topics_abiDecodeBuffer, out previousAdminRole);
				DecoderFactory.Decode(indexed_args[2], ref topics_abiDecodeBuffer, out newAdminRole);
				Span<byte> data_in = log.Data;
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("role", "bytes32", true, role), ("previousAdminRole", "bytes32", true, previousAdminRole), ("newAdminRole", "bytes32", true, newAdminRole) };
			}
		}

		[EventSignature(SIGNATURE)]
		public class RoleGranted : EventLog
		{
			public const string SIGNATURE = "2f8788117e7eff1d82e926ec794901d17c78024a50270940304540a733656f0d";

			public readonly Byte[] role;

			public readonly Address account;

			public readonly Address sender;

			public override string EventName
			{
				get
				{
					return "RoleGranted";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public RoleGranted(FilterLogObject log) : base(log)
			{
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				// Role, account and sender come in order from topics 1 to 3. RoleRevoked below
				// uses the same layout.
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[]{ "bytes32", "address", "address" };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				DecoderFactory.Decode(indexed_args[0], ref topics_abiDecodeBuffer, out role);
				DecoderFactory.Decode(indexed_args[1], ref topics_abiDecodeBuffer, out account);
				DecoderFactory.Decode(indexed_args[2], ref topics_abiDecodeBuffer, out sender);
				Span<byte> data_in = log.Data;
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("role", "bytes32", true, role), ("account", "address", true, account), ("sender", "address", true, sender) };
			}
		}

		[EventSignature(SIGNATURE)]
		public class RoleRevoked : EventLog
		{
			public const string SIGNATURE = "f6391f5c32d9c69d2a47ea670b442974b53935d1edc7fd64eb21e047a839171b";

			public readonly Byte[] role;

			public readonly Address account;

			public readonly Address sender;

			public override string EventName
			{
				get
				{
					return "RoleRevoked";
				}
			}

			public override string EventSignature
			{
				get
				{
					return SIGNATURE;
				}
			}

			public RoleRevoked(FilterLogObject log) : base(log)
			{
				Span<byte> topics_in = MemoryMarshal.AsBytes(((Span<Data>) log.Topics).Slice(1));
				// Same decoding as RoleGranted: three indexed topics in order and no data
				// arguments.
				AbiTypeInfo[] indexed_args = new AbiTypeInfo[]{ "bytes32", "address", "address" };
				var topics_abiDecodeBuffer = new AbiDecodeBuffer(topics_in, indexed_args);
				DecoderFactory.Decode(indexed_args[0], ref topics_abiDecodeBuffer, out role);
				DecoderFactory.Decode(indexed_args[1], ref topics_abiDecodeBuffer, out account);
				DecoderFactory.Decode(indexed_args[2], ref topics_abiDecodeBuffer, out sender);
				Span<byte> data_in = log.Data;
				AbiTypeInfo[] data_types = new AbiTypeInfo[] { };
				var data_abiDecodeBuffer = new AbiDecodeBuffer(data_in, data_types);
				LogArgs = new (string name, string type, bool indexed, object val)[] { ("role", "bytes32", true, role), ("account", "address", true, account), ("sender", "address", true, sender) };
			}
		}

		public EthFunc<Byte[]> DEFAULT_ADMIN_ROLE()
		{
			// This call has no arguments, so the call data is only the 4-byte selector. The reply
			// is decoded as one bytes32 value.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("DEFAULT_ADMIN_ROLE()");
			// The Byte[] result can be passed back as the role argument of hasRole, grantRole,
			// revokeRole, renounceRole or getRoleAdmin.
			return EthFunc.Create<Byte[]>(this, txData, "bytes32", DecoderFactory.Decode<Byte[]>);
		}

		public EthFunc<Byte[]> MANAGE_ROLE()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("MANAGE_ROLE()");
			return EthFunc.Create<Byte[]>(this, txData, "bytes32", DecoderFactory.Decode<Byte[]>);
		}

		public EthFunc<Byte[]> UPDATE_WL_ROLE()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("UPDATE_WL_ROLE()");
			return EthFunc.Create<Byte[]>(this, txData, "bytes32", DecoderFactory.Decode<Byte[]>);
		}

		public EthFunc addParse1WL(IEnumerable<Address> _addressList, IEnumerable<UInt256> _nums)
		{
			string functionSignature = "addParse1WL(address[],uint256[])";
			// Both lists are encoded as dynamic arrays in parameter order, each with an element
			// encoder. This method does not compare their lengths.
			IAbiTypeEncoder[] functionParameters = new IAbiTypeEncoder[]{ EncoderFactory.LoadEncoder<Address>("address[]", ref _addressList, EncoderFactory.LoadEncoder<Address>("address", out Address __TypeBase0)),  EncoderFactory.LoadEncoder<UInt256>("uint256[]", ref _nums, EncoderFactory.LoadEncoder<UInt256>("uint256", out UInt256 __TypeBase1)) };
			byte[] txData = EncoderUtil.GetFunctionCallBytes(functionSignature, functionParameters);
			return EthFunc.Create(this, txData);
		}

		public EthFunc addParse2WL(IEnumerable<Address> _addressList)
		{
			string functionSignature = "addParse2WL(address[])";
			// The list is encoded as one dynamic array. An empty list encodes as length zero, and
			// nothing here rejects it.
			IAbiTypeEncoder[] functionParameters = new IAbiTypeEncoder[]{ EncoderFactory.LoadEncoder<Address>("address[]", ref _addressList, EncoderFactory.LoadEncoder<Address>("address", out Address __TypeBase)) };
			byte[] txData = EncoderUtil.GetFunctionCallBytes(functionSignature, functionParameters);
			return EthFunc.Create(this, txData);
		}

		public EthFunc claim(UInt256 nftCount)
		{
			// Only the count is encoded here. No ether value is set, so anything to send with the
			// call has to come from how the EthFunc is sent.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("claim(uint256)", EncoderFactory.LoadEncoder<UInt256>("uint256", ref nftCount));
			return EthFunc.Create(this, txData);
		}

		public EthFunc<Byte[]> getRoleAdmin(IEnumerable<Byte> role)
		{
			// The role is encoded as a bytes32 word from the given byte sequence.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("getRoleAdmin(bytes32)", EncoderFactory.LoadEncoder("bytes32", ref role));
			return EthFunc.Create<Byte[]>(this, txData, "bytes32", DecoderFactory.Decode<Byte[]>);
		}

		public EthFunc grantRole(IEnumerable<Byte> role, Address account)
		{
			// The arguments are encoded in order: the bytes32 role, then the address.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("grantRole(bytes32,address)", EncoderFactory.LoadEncoder("bytes32", ref role), EncoderFactory.LoadEncoder<Address>("address", ref account));
			return EthFunc.Create(this, txData);
		}

		public EthFunc<Boolean> hasRole(IEnumerable<Byte> role, Address account)
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("hasRole(bytes32,address)", EncoderFactory.LoadEncoder("bytes32", ref role), EncoderFactory.LoadEncoder<Address>("address", ref account));
			// The reply is decoded as a single bool.
			return EthFunc.Create<bool>(this, txData, "bool", DecoderFactory.Decode<bool>);
		}

		public EthFunc<(UInt256 startTime, Address feeTo, UInt256 fee, Address mintStage1, UInt256 mintStage1EndAt)> mintConfig()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("mintConfig()");
			// The five returned words are decoded in order into the named tuple, so the order of
			// the type and decoder pairs must match the struct's fields.
			return EthFunc.Create<UInt256, Address, UInt256, Address, UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>, "address", DecoderFactory.Decode<Address>, "uint256", DecoderFactory.Decode<UInt256>, "address", DecoderFactory.Decode<Address>, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc<UInt256> mintParse()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("mintParse()");
			return EthFunc.Create<UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc<UInt256[]> mintedNft()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("mintedNft()");
			// The reply is a dynamic uint256 array. The element encoder passed in tells the array
			// decoder how to read each entry.
			return EthFunc.Create<UInt256[]>(this, txData, "uint256[]", DecoderFactory.GetArrayDecoder<UInt256>(EncoderFactory.LoadEncoder<UInt256>("uint256", out UInt256 __TypeBase)));
		}

		public EthFunc<UInt256> mintedNum()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("mintedNum()");
			return EthFunc.Create<UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc<Address> nftAddress()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("nftAddress()");
			// Returns a decoded address. The call data is only the selector.
			return EthFunc.Create<Address>(this, txData, "address", DecoderFactory.Decode<Address>);
		}

		public EthFunc<UInt256> nftIdStart()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("nftIdStart()");
			return EthFunc.Create<UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc renounceRole(IEnumerable<Byte> role, Address account)
		{
			// Encoded the same way as grantRole and revokeRole: a bytes32 role, then an address.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("renounceRole(bytes32,address)", EncoderFactory.LoadEncoder("bytes32", ref role), EncoderFactory.LoadEncoder<Address>("address", ref account));
			return EthFunc.Create(this, txData);
		}

		public EthFunc revokeParse1WL(IEnumerable<Address> _addressList)
		{
			string functionSignature = "revokeParse1WL(address[])";
			// Takes the same single address[] encoding as addParse2WL.
			IAbiTypeEncoder[] functionParameters = new IAbiTypeEncoder[]{ EncoderFactory.LoadEncoder<Address>("address[]", ref _addressList, EncoderFactory.LoadEncoder<Address>("address", out Address __TypeBase)) };
			byte[] txData = EncoderUtil.GetFunctionCallBytes(functionSignature, functionParameters);
			return EthFunc.Create(this, txData);
		}

		public EthFunc revokeParse2WL(IEnumerable<Address> _addressList)
		{
			string functionSignature = "revokeParse2WL(address[])";
			// Takes the same single address[] encoding as addParse2WL and revokeParse1WL.
			IAbiTypeEncoder[] functionParameters = new IAbiTypeEncoder[]{ EncoderFactory.LoadEncoder<Address>("address[]", ref _addressList, EncoderFactory.LoadEncoder<Address>("address", out Address __TypeBase)) };
			byte[] txData = EncoderUtil.GetFunctionCallBytes(functionSignature, functionParameters);
			return EthFunc.Create(this, txData);
		}

		public EthFunc revokeRole(IEnumerable<Byte> role, Address account)
		{
			// Arguments are encoded in order: the role as bytes32, then the account.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("revokeRole(bytes32,address)", EncoderFactory.LoadEncoder("bytes32", ref role), EncoderFactory.LoadEncoder<Address>("address", ref account));
			return EthFunc.Create(this, txData);
		}

		public EthFunc<Boolean> supportsInterface(IEnumerable<Byte> interfaceId)
		{
			// The interface id is encoded as bytes4, which is left-aligned in one 32-byte word.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("supportsInterface(bytes4)", EncoderFactory.LoadEncoder("bytes4", ref interfaceId));
			return EthFunc.Create<bool>(this, txData, "bool", DecoderFactory.Decode<bool>);
		}

		public EthFunc<UInt256> totalCount()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("totalCount()");
			return EthFunc.Create<UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc updateMintConfig((UInt256 startTime, Address feeTo, UInt256 fee, Address mintStage1, UInt256 mintStage1EndAt) config)
		{
			// The config struct is encoded as a static tuple: its five fields as five words in order.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("updateMintConfig((uint256,address,uint256,address,uint256))", EncoderFactory.LoadEncoder<UInt256>("uint256", ref config.startTime), EncoderFactory.LoadEncoder<Address>("address", ref config.feeTo), EncoderFactory.LoadEncoder<UInt256>("uint256", ref config.fee), EncoderFactory.LoadEncoder<Address>("address", ref config.mintStage1), EncoderFactory.LoadEncoder<UInt256>("uint256", ref config.mintStage1EndAt));
			// Returns an EthFunc without a decoder, as the other state-changing methods here do.
			return EthFunc.Create(this, txData);
		}

		public EthFunc updateMintParse(UInt256 _mintParse)
		{
			// The new value is encoded as one uint256 word after the selector.
			byte[] txData = EncoderUtil.GetFunctionCallBytes("updateMintParse(uint256)", EncoderFactory.LoadEncoder<UInt256>("uint256", ref _mintParse));
			return EthFunc.Create(this, txData);
		}

		public EthFunc<UInt256> whiteCount()
		{
			byte[] txData = EncoderUtil.GetFunctionCallBytes("whiteCount()");
			// Returns a single uint256 decoded from the reply.
			return EthFunc.Create<UInt256>(this, txData, "uint256", DecoderFactory.Decode<UInt256>);
		}

		public EthFunc FallbackFunction
		{
			get
			{
				// The call data is empty, so no selector matches. A call made this way reaches the
				// contract's fallback or receive logic if it has any.
				return EthFunc.Create(this, new byte[]{  });
			}
		}
	}
}
#pragma warning restore 1591

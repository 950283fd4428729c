/*
 * Runs the generated contract bindings against a live node shared through NodeFixture, mainly
 * NFTClaimStage2WL: its whitelist counts, mint settings, claims with fees, refusals, roles,
 * ERC-165 answers and event decoding. Each test deploys its own claim contract through
 * DeployClaim, and tests that never claim pass an account address as the NFT. Accounts[0] sends by
 * default and holds the manage role after deployment, Accounts[7] receives fees, and the other
 * accounts are plain claimers or outsiders. Helpers imported from NodeFixture (From, Refused,
 * Parse, Keccak) build senders, expect reverts and decode logs.
 */
using Meadow.Contract;
using Meadow.Core.AbiEncoding;
using Meadow.Core.EthTypes;
using Meadow.DebugSol.Generated;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;
using Xunit;
using static Security.Tests.NodeFixture;

namespace Security.Tests;

/// <summary>
/// xUnit runs the test classes of one collection one after another, so these tests share the node
/// with the other classes of the "node" collection without running beside them.
/// </summary>
[Collection("node")]
public class ClaimContractTests(NodeFixture node)
{
    /// <summary>
    /// The price per NFT, so claim(n) is sent with n * Fee as its value; a smaller value is refused
    /// as "wrong fee".
    /// </summary>
    const long Fee = 1000;
    Address[] Accounts => node.Accounts;

    /// <summary>
    /// The tuple is the mint config (start time, fee receiver, fee, Accounts[8], 0), and 100 is the
    /// first NFT id, as ClaimMintsPaysAndEmits expects ids 100, 101 and 102 and the fee at
    /// Accounts[7]. A start time of 0 lets claims begin at once.
    /// </summary>
    async Task<NFTClaimStage2WL> DeployClaim(Address nft, long startTime = 0) =>
        await NFTClaimStage2WL.Deploy(nft, 100, ((UInt256)startTime, Accounts[7], (UInt256)Fee, Accounts[8], (UInt256)0), node.Client);

    /// <summary>
    /// Builds the ownerOf(uint256) call by hand: the 4-byte selector followed by the encoded id,
    /// sent to the NFT's address, with the single result decoded as an address.
    /// </summary>
    async Task<Address> OwnerOf(Address nft, UInt256 id)
    {
        var binding = await IClaimAbleNFT.At(node.Client, nft);
        return await EthFunc.Create<Address>(binding, EncoderUtil.GetFunctionCallBytes("ownerOf(uint256)", EncoderFactory.LoadEncoder("uint256", ref id)),
            "address", DecoderFactory.Decode).Call();
    }

    async Task Counts(NFTClaimStage2WL claim, long whiteCount, long totalCount)
    {
        // whiteCount counts whitelist entries and totalCount counts the NFTs that those entries
        // may still claim, as the numbers in the tests below show.
        Assert.Equal((UInt256)whiteCount, await claim.whiteCount().Call());
        Assert.Equal((UInt256)totalCount, await claim.totalCount().Call());
    }

    [Fact]
    public async Task WhitelistsMoveTheCounts()
    {
        var claim = await DeployClaim(Accounts[9]);
        // Two phase-1 entries with allowances 3 and 2 give 2 entries and 3 + 2 = 5 NFTs.
        await claim.addParse1WL(new[] { Accounts[1], Accounts[2] }, new UInt256[] { 3, 2 }).SendTransaction();
        await Counts(claim, 2, 5);
        // Each phase-2 entry adds 1 to both counts, even for Accounts[1], which is already on the
        // phase-1 list: 2 + 2 = 4 and 5 + 2 = 7.
        await claim.addParse2WL(new[] { Accounts[1], Accounts[3] }).SendTransaction();
        await Counts(claim, 4, 7);
        // Listing Accounts[3] a second time leaves both counts unchanged, so duplicates are not
        // counted twice.
        await claim.addParse2WL(new[] { Accounts[3] }).SendTransaction();
        await Counts(claim, 4, 7);
        // Revoking Accounts[2] removes one entry and its allowance of 2: 4 - 1 = 3 and 7 - 2 = 5.
        await claim.revokeParse1WL(new[] { Accounts[2] }).SendTransaction();
        await Counts(claim, 3, 5);
        // Accounts[4] was never listed, so only Accounts[1] is removed: 3 - 1 = 2 and 5 - 1 = 4.
        await claim.revokeParse2WL(new[] { Accounts[1], Accounts[4] }).SendTransaction();
        await Counts(claim, 2, 4);
    }

    [Fact]
    public async Task WhitelistsRefuseMismatchedListsAndOtherAccounts()
    {
        var claim = await DeployClaim(Accounts[9]);
        // Two accounts with only one allowance must revert, and whitelist changes from
        // Accounts[1], which holds no role, must revert as well. The final counts show that
        // nothing was stored.
        await Refused("length mismatch", claim.addParse1WL(new[] { Accounts[1], Accounts[2] }, new UInt256[] { 3 }).SendTransaction());
        await Refused("is missing role", claim.addParse2WL(new[] { Accounts[1] }).SendTransaction(From(Accounts[1])));
        await Refused("is missing role", claim.revokeParse1WL(new[] { Accounts[1] }).SendTransaction(From(Accounts[1])));
        await Counts(claim, 0, 0);
    }

    [Fact]
    public async Task MintSettingsEmitTheirEventsAndReadBack()
    {
        var claim = await DeployClaim(Accounts[9]);
        // A mint-parse update must emit exactly one log, a ParseUpdated event whose value matches
        // the stored mintParse.
        var parse = Assert.IsType<NFTClaimStage2WL.ParseUpdated>(Parse((await claim.updateMintParse(2).SendTransaction()).Logs.Single()));
        Assert.Equal((UInt256)2, parse._parse);
        Assert.Equal((UInt256)2, await claim.mintParse().Call());

        // The five fields follow the tuple order of DeployClaim's config; the same tuple must come
        // back from both the event and mintConfig().
        var config = ((UInt256)12345, Accounts[3], (UInt256)99, Accounts[4], (UInt256)67890);
        var updated = Assert.IsType<NFTClaimStage2WL.MintConfigUpdated>(Parse((await claim.updateMintConfig(config).SendTransaction()).Logs.Single()));
        Assert.Equal(config, updated.config);
        Assert.Equal(config, await claim.mintConfig().Call());

        await Refused("is missing role", claim.updateMintParse(1).SendTransaction(From(Accounts[1])));
        await Refused("is missing role", claim.updateMintConfig(config).SendTransaction(From(Accounts[1])));
    }

    [Fact]
    public async Task ClaimMintsPaysAndEmits()
    {
        var nft = await node.DeployStub("ClaimableNFT");
        var claim = await DeployClaim(nft);
        await claim.addParse1WL(new[] { Accounts[1] }, new UInt256[] { 3 }).SendTransaction();
        await claim.addParse2WL(new[] { Accounts[2] }).SendTransaction();
        await claim.updateMintParse(1).SendTransaction();
        var feeBefore = (System.Numerics.BigInteger)await node.Client.GetBalance(Accounts[7]);

        // Phase 1 is open and Accounts[1] may claim 3, so claiming 2 at 2 * Fee must mint ids 100
        // and 101. Accounts[7]'s balance must rise by exactly 2000, since Accounts[7] pays no gas
        // here.
        var receipt = await claim.claim(2).SendTransaction(From(Accounts[1], 2 * Fee));
        var claimed = receipt.Logs.Select(Parse).OfType<NFTClaimStage2WL.NFTClaimed>().Single();
        Assert.Equal((nft, Accounts[1]), (claimed.nftAddress, claimed.to));
        Assert.Equal(new UInt256[] { 100, 101 }, claimed.ids);
        Assert.Equal(feeBefore + 2 * Fee, (System.Numerics.BigInteger)await node.Client.GetBalance(Accounts[7]));
        Assert.Equal(Accounts[1], await OwnerOf(nft, 101));
        // Before the claim the counts were 2 entries and 3 + 1 = 4 NFTs. Claiming 2 leaves 4 - 2 =
        // 2, and the entry count stays at 2 because Accounts[1] still has 1 NFT left.
        await Counts(claim, 2, 2);

        await claim.updateMintParse(2).SendTransaction();
        // In phase 2 the single claim uses up Accounts[2]'s entry, so both counts drop by 1, to 1
        // and 1. minted ids then run from 100 to 102.
        await claim.claim(1).SendTransaction(From(Accounts[2], Fee));
        Assert.Equal(Accounts[2], await OwnerOf(nft, 102));
        Assert.Equal((UInt256)3, await claim.mintedNum().Call());
        Assert.Equal(new UInt256[] { 100, 101, 102 }, await claim.mintedNft().Call());
        await Counts(claim, 1, 1);
    }

    [Fact]
    public async Task ClaimIsRefusedOutsideItsRules()
    {
        var nft = await node.DeployStub("ClaimableNFT");
        var claim = await DeployClaim(nft);
        await claim.addParse1WL(new[] { Accounts[1] }, new UInt256[] { 2 }).SendTransaction();
        await claim.addParse2WL(new[] { Accounts[2] }).SendTransaction();
        // Both accounts are listed, but no phase has been opened yet, so the claim reverts as "not
        // open".
        await Refused("not open", claim.claim(1).SendTransaction(From(Accounts[1], Fee)));

        await claim.updateMintParse(1).SendTransaction();
        await Refused("not listed", claim.claim(1).SendTransaction(From(Accounts[3], Fee)));
        // Accounts[1] is allowed 2 NFTs, so asking for 3 is refused even when the full fee is
        // paid.
        await Refused("over the count", claim.claim(3).SendTransaction(From(Accounts[1], 3 * Fee)));
        await Refused("wrong fee", claim.claim(1).SendTransaction(From(Accounts[1], Fee - 1)));

        await claim.updateMintParse(2).SendTransaction();
        await claim.claim(1).SendTransaction(From(Accounts[2], Fee));
        // A phase-2 entry allows a single claim: the second claim finds the account no longer
        // listed, and mintedNum stays at 1.
        await Refused("not listed", claim.claim(1).SendTransaction(From(Accounts[2], Fee)));
        Assert.Equal((UInt256)1, await claim.mintedNum().Call());

        // A start time one day ahead, in Unix seconds, keeps claims refused as "not started" even
        // with an open phase and a listed account.
        var later = await DeployClaim(nft, DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds());
        await later.addParse2WL(new[] { Accounts[2] }).SendTransaction();
        await later.updateMintParse(2).SendTransaction();
        await Refused("not started", later.claim(1).SendTransaction(From(Accounts[2], Fee)));
    }

    [Fact]
    public async Task RolesThroughTheThreeBindings()
    {
        var claim = await DeployClaim(Accounts[9]);
        // AccessControl, IAccessControl and the claim binding all point at the same address, so a
        // role granted or revoked through one of them shows in the others.
        var accessControl = await AccessControl.At(node.Client, claim.ContractAddress);
        var roles = await IAccessControl.At(node.Client, claim.ContractAddress);
        var manage = await claim.MANAGE_ROLE().Call();
        Assert.Equal(Keccak("MANAGE_ROLE"), manage);
        Assert.Equal(Keccak("UPDATE_WL_ROLE"), await claim.UPDATE_WL_ROLE().Call());
        // DEFAULT_ADMIN_ROLE is 32 zero bytes, and it is also the admin of MANAGE_ROLE, which the
        // deploying account holds.
        Assert.Equal(new byte[32], await accessControl.DEFAULT_ADMIN_ROLE().Call());
        Assert.Equal(new byte[32], await roles.getRoleAdmin(manage).Call());
        Assert.True(await roles.hasRole(manage, Accounts[0]).Call());

        var granted = Assert.IsType<IAccessControl.RoleGranted>(Parse((await accessControl.grantRole(manage, Accounts[1]).SendTransaction()).Logs.Single()));
        Assert.Equal(manage, granted.role);
        Assert.Equal((Accounts[1], Accounts[0]), (granted.account, granted.sender));
        Assert.True(await claim.hasRole(manage, Accounts[1]).Call());

        var revoked = Assert.IsType<IAccessControl.RoleRevoked>(Parse((await roles.revokeRole(manage, Accounts[1]).SendTransaction()).Logs.Single()));
        Assert.Equal((Accounts[1], Accounts[0]), (revoked.account, revoked.sender));
        Assert.False(await accessControl.hasRole(manage, Accounts[1]).Call());

        await claim.grantRole(manage, Accounts[2]).SendTransaction();
        // renounceRole is sent by the role holder itself, so the event's account and sender are
        // both Accounts[2].
        revoked = Assert.IsType<IAccessControl.RoleRevoked>(Parse((await claim.renounceRole(manage, Accounts[2]).SendTransaction(From(Accounts[2]))).Logs.Single()));
        Assert.Equal((Accounts[2], Accounts[2]), (revoked.account, revoked.sender));
        Assert.False(await claim.hasRole(manage, Accounts[2]).Call());

        await Refused("is missing role", accessControl.grantRole(manage, Accounts[3]).SendTransaction(From(Accounts[3])));
        // Renouncing a role for another account reverts even though Accounts[0] holds it.
        await Refused("can only renounce roles for self", roles.renounceRole(manage, Accounts[0]).SendTransaction(From(Accounts[3])));
    }

    [Fact]
    public async Task InterfacesThroughFourBindings()
    {
        var claim = await DeployClaim(Accounts[9]);
        var accessControl = await AccessControl.At(node.Client, claim.ContractAddress);
        var erc165 = await ERC165.At(node.Client, claim.ContractAddress);
        var ierc165 = await IERC165.At(node.Client, claim.ContractAddress);
        // The same contract is queried through four bindings' supportsInterface, and each must
        // give the same three answers.
        foreach (var supports in new Func<IEnumerable<byte>, EthFunc<bool>>[] { claim.supportsInterface, accessControl.supportsInterface, erc165.supportsInterface, ierc165.supportsInterface })
        {
            // 0x7965db0b is the ERC-165 interface id of IAccessControl and 0x01ffc9a7 is ERC-165's
            // own id; 0x12345678 stands for an id the contract does not claim.
            Assert.True(await supports(new byte[] { 0x79, 0x65, 0xdb, 0x0b }).Call());
            Assert.True(await supports(new byte[] { 0x01, 0xff, 0xc9, 0xa7 }).Call());
            Assert.False(await supports(new byte[] { 0x12, 0x34, 0x56, 0x78 }).Call());
        }
    }

    [Fact]
    public async Task NftMintsThroughTheInterfaceBinding()
    {
        var nft = await IClaimAbleNFT.At(node.Client, await node.DeployStub("ClaimableNFT"));
        await nft.safeMint(Accounts[3], 42).SendTransaction();
        Assert.Equal(Accounts[3], await OwnerOf(nft.ContractAddress, 42));
        // Minting an id that already exists must revert, so id 42 keeps its first owner.
        await Refused("token already minted", nft.safeMint(Accounts[4], 42).SendTransaction());
    }

    [Fact]
    public async Task EventsDecodeByAddressThenBySignatureTable()
    {
        var claim = await DeployClaim(Accounts[9]);
        var log = (await claim.updateMintParse(1).SendTransaction()).Logs.Single();
        // EventLogUtil.Parse finds the event through the types registered for the log's address,
        // which works for the claim contract deployed through its binding.
        Assert.IsType<NFTClaimStage2WL.ParseUpdated>(EventLogUtil.Parse(log.Topics[0].ToString(), log));

        UInt256 supply = 5000;
        var token = await node.DeployStub("PermitToken", EncoderFactory.LoadEncoder("uint256", ref supply));
        log = (await node.Client.GetLogs(token)).Single();
        // The token deployed through DeployStub has no event types registered for its address, so
        // EventLogUtil.Parse gives null, while the fixture's Parse still decodes its mint log as
        // an IERC20 Transfer of the whole supply to Accounts[0].
        Assert.Null(EventLogUtil.Parse(log.Topics[0].ToString(), log));
        var transfer = Assert.IsType<IERC20.Transfer>(Parse(log));
        Assert.Equal((Accounts[0], supply), (transfer.to, transfer.value));

        // A log from the claim contract whose topic is a default word matches none of its
        // registered events, so it must decode to nothing.
        var unknown = new FilterLogObject { Address = claim.ContractAddress, Topics = new Data[1], Data = Array.Empty<byte>() };
        Assert.Null(Parse(unknown));

        var nft = await IClaimAbleNFT.At(node.Client, await node.DeployStub("ClaimableNFT"));
        var nftTransfer = (await nft.safeMint(Accounts[3], 7).SendTransaction()).Logs.Single();
        // ERC-721 and ERC-20 both define Transfer(address,address,uint256), so the NFT's mint log
        // has the same topic hash as IERC20.Transfer. The test still expects Parse to return null
        // for it.
        Assert.Equal(IERC20.Transfer.SIGNATURE, nftTransfer.Topics[0].ToString());
        Assert.Null(Parse(nftTransfer));
    }
}

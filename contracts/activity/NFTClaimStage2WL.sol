// SPDX-License-Identifier: MIT
pragma solidity ^0.8.0;

import "@openzeppelin/contracts/access/AccessControl.sol";
import "@openzeppelin/contracts/security/ReentrancyGuard.sol";
import "@openzeppelin/contracts/token/ERC20/utils/SafeERC20.sol";
import "@openzeppelin/contracts/utils/structs/EnumerableSet.sol";

interface IClaimAbleNFT {
    function safeMint(address to, uint256 tokenID) external;
}

contract NFTClaimStage2WL is AccessControl, ReentrancyGuard {
    using EnumerableSet for EnumerableSet.AddressSet;

    struct MintConfig {
        uint256 startTime;
        address feeTo;
        uint256 fee;
        address mintStage1;
        uint256 mintStage1EndAt;
    }

    bytes32 public constant MANAGE_ROLE = keccak256("MANAGE_ROLE");
    bytes32 public constant UPDATE_WL_ROLE = keccak256("UPDATE_WL_ROLE");

    address public nftAddress;
    uint256 public nftIdStart;
    MintConfig public mintConfig;
    // 1: claims from the counted whitelist, 2: from the one-each whitelist, anything else: closed.
    uint256 public mintParse;
    uint256 public totalCount;
    uint256 public whiteCount;
    uint256 public mintedNum;

    mapping(address => uint256) private parse1Left;
    EnumerableSet.AddressSet private parse2List;
    uint256[] private minted;

    event MintConfigUpdated(MintConfig config);
    event NFTClaimed(address indexed nftAddress, address indexed to, uint256[] ids);
    event ParseUpdated(uint256 _parse);

    constructor(address _nftAddress, uint256 _nftIdStart, MintConfig memory _mintConfig) {
        nftAddress = _nftAddress;
        nftIdStart = _nftIdStart;
        mintConfig = _mintConfig;
        _grantRole(DEFAULT_ADMIN_ROLE, msg.sender);
        _grantRole(MANAGE_ROLE, msg.sender);
        _grantRole(UPDATE_WL_ROLE, msg.sender);
    }

    function updateMintConfig(MintConfig calldata config) external onlyRole(MANAGE_ROLE) {
        mintConfig = config;
        emit MintConfigUpdated(config);
    }

    function updateMintParse(uint256 _mintParse) external onlyRole(MANAGE_ROLE) {
        mintParse = _mintParse;
        emit ParseUpdated(_mintParse);
    }

    function addParse1WL(address[] calldata _addressList, uint256[] calldata _nums) external onlyRole(UPDATE_WL_ROLE) {
        require(_addressList.length == _nums.length, "NFTClaim: length mismatch");
        for (uint256 i = 0; i < _addressList.length; i++) {
            if (_nums[i] == 0) continue;
            if (parse1Left[_addressList[i]] == 0) whiteCount++;
            parse1Left[_addressList[i]] += _nums[i];
            totalCount += _nums[i];
        }
    }

    function addParse2WL(address[] calldata _addressList) external onlyRole(UPDATE_WL_ROLE) {
        for (uint256 i = 0; i < _addressList.length; i++) {
            if (parse2List.add(_addressList[i])) {
                whiteCount++;
                totalCount++;
            }
        }
    }

    function revokeParse1WL(address[] calldata _addressList) external onlyRole(UPDATE_WL_ROLE) {
        for (uint256 i = 0; i < _addressList.length; i++) {
            uint256 left = parse1Left[_addressList[i]];
            if (left == 0) continue;
            parse1Left[_addressList[i]] = 0;
            whiteCount--;
            totalCount -= left;
        }
    }

    function revokeParse2WL(address[] calldata _addressList) external onlyRole(UPDATE_WL_ROLE) {
        for (uint256 i = 0; i < _addressList.length; i++) {
            if (parse2List.remove(_addressList[i])) {
                whiteCount--;
                totalCount--;
            }
        }
    }

    function claim(uint256 nftCount) external payable nonReentrant {
        require(nftCount > 0, "NFTClaim: zero count");
        require(block.timestamp >= mintConfig.startTime, "NFTClaim: not started");
        if (mintParse == 1) {
            uint256 left = parse1Left[msg.sender];
            require(left != 0, "NFTClaim: not listed");
            require(left >= nftCount, "NFTClaim: over the count");
            parse1Left[msg.sender] = left - nftCount;
            if (left == nftCount) whiteCount--;
        } else if (mintParse == 2) {
            require(nftCount == 1, "NFTClaim: one per address");
            require(parse2List.remove(msg.sender), "NFTClaim: not listed");
            whiteCount--;
        } else {
            revert("NFTClaim: not open");
        }
        require(msg.value == mintConfig.fee * nftCount, "NFTClaim: wrong fee");
        totalCount -= nftCount;
        Address.sendValue(payable(mintConfig.feeTo), msg.value);
        uint256[] memory ids = new uint256[](nftCount);
        for (uint256 i = 0; i < nftCount; i++) {
            ids[i] = nftIdStart + mintedNum + i;
            IClaimAbleNFT(nftAddress).safeMint(msg.sender, ids[i]);
            minted.push(ids[i]);
        }
        mintedNum += nftCount;
        emit NFTClaimed(nftAddress, msg.sender, ids);
    }

    function mintedNft() external view returns (uint256[] memory) {
        return minted;
    }
}

// Stand-in for the NFT collection that NFTClaimStage2WL mints from (outside code, not part of this project).
// SPDX-License-Identifier: MIT
pragma solidity ^0.8.0;

import "@openzeppelin/contracts/token/ERC721/ERC721.sol";

contract ClaimableNFT is ERC721 {
    constructor() ERC721("ClaimableNFT", "CNFT") {}

    function safeMint(address to, uint256 tokenID) external {
        _safeMint(to, tokenID);
    }
}

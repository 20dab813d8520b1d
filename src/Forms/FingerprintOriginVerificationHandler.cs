/*
 * Lets a handler accept or reject a source or destination fingerprint.
 */
namespace SelneNor.Win.TransferAutomation.Forms {
	public enum LocationOrigin {
		Source,
		Destination
	}

	public delegate void FingerprintOriginVerificationHandler(LocationOrigin origin, ref bool accept, string fingerprint);

}

/*
 * Purchase state of the store items. Nothing in the game buys the avatar pack here, so
 * purchasedAvatar stays 0 (not bought) and AvatarManager offers only the free avatar parts.
 */
public static class InAppPurchasing
{
	public static int purchasedAvatar;
}

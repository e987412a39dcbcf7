/*
 * Audience levels; SocialNetworkingController passes EVERYONE when requesting publish permissions.
 */
using Prime31;
using UnityEngine;


public enum FacebookSessionDefaultAudience
{
	NONE,
	ONLY_ME,
	FRIENDS,
	EVERYONE
}

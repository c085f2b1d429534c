/*
 * Has no members; MenuScene puts it on ShopButton for GiftController.
 */
using UnityEngine;

public class NewSkinMenuButton : MonoBehaviour
{
}

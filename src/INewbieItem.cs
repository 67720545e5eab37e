/*
 * Newbie guide item that handles clicks and matches a type and arguments via checkMe.
 */
using System;
using UnityEngine;

public interface INewbieItem
{
	event Action<int> OnResponse;

	bool isUIItem();

	bool needResponse();

	GameObject getGameObject();

	void onNewbieClick();

	bool checkMe(int type, params string[] args);
}

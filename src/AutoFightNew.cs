/*
 * Binds a toggle to the current game's auto-fight flag, inverted: a checked toggle means auto
 * fight is off, starting from the stored setting.
 */
using UnityEngine;

/// <summary>
/// auto fight.
/// </summary>
public class AutoFightNew : MonoBehaviour {
		private UIToggle autoToggle;
		private GameObject effect;

		private bool flag = true;

		void Start() {
				autoToggle = this.gameObject.GetComponent<UIToggle>();
				autoToggle.value = !LocalStorage.AutoFight;
				effect = this.transform.FindChild("effect").gameObject;

				EventDelegate onChange = new EventDelegate(onAutoToggle);
				autoToggle.onChange.Add(onChange);

				onAutoToggle();
		}

		void OnClick() {
				BSAudio.playUI(Text.getAudioName("operate_click"));
		}

		void Update() {
				// Runs every frame, so the game's flag always wins; the toggle is re-derived from
				// it.
				autoToggle.value = !PlayerGame.getCurrentGame().autoFight;
		}

		private void onAutoToggle() {
				PlayerGame.getCurrentGame().autoFight = !autoToggle.value;
		}
}

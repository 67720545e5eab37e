/*
 * Keeps a toggle, the current game's auto-skill flag and the stored preference equal, starting
 * from storage.
 */
using UnityEngine;

/// <summary>
/// auto skill.
/// </summary>
public class AutoSkill : MonoBehaviour {
		private UIToggle autoToggle;
		private bool flag = true;

		void Start() {
				autoToggle = this.gameObject.GetComponent<UIToggle>();
				autoToggle.value = LocalStorage.AutoSkill;

				EventDelegate onChange = new EventDelegate(onAutoToggle);
				autoToggle.onChange.Add(onChange);

				onAutoToggle();
		}

		void OnClick() {
				BSAudio.playUI(Text.getAudioName("operate_click"));
				
				int needLevel = FormulaTable.g_bAutioSkill;
				// Below the required level the click is undone: toggle forced off, then game flag
				// and storage rewritten.
				if (Player.getPVEManager().finalNormalLevel < needLevel) {	//limited
					autoToggle.value = false;
					onAutoToggle();
					UIManager.inst.getView<CommonTipView>().newTip(Text.getText("autoSkill"), 1.0f, true);
				}
		}

		private void onAutoToggle() {
				PlayerGame.getCurrentGame().autoSkill = autoToggle.value;
				LocalStorage.AutoSkill = autoToggle.value;
		}
}

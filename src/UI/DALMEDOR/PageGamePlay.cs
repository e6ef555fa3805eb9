/*
 * The match HUD page. It shows and hides the skill defence button by path and closes the clinch
 * widgets, which it reaches through a cache keyed by type.
 */
using System;
using System.Collections.Generic;
using brinenor.ui;
using UI.PageGamePlayWidget;
using UnityEngine;

namespace UI.DALMEDOR
{
	// The match HUD.
	public class PageGamePlay : AbsFullScreenPage
	{
		Dictionary<Type, Component> widgets = new Dictionary<Type, Component>();

		public PageGamePlay() : base(UILife.Local, false, "game_play")
		{
		}

		public T GetWidget<T>() where T : Component
		{
			Component widget;
			// The first request for a type searches the panel and keeps the first match; later
			// requests reuse it. If no such widget exists, the [0] index throws.
			if (!widgets.TryGetValue(typeof(T), out widget))
			{
				widgets[typeof(T)] = widget = panelTrans.GetComponentsInChildren<T>()[0];
			}
			return (T)widget;
		}

		public void ShowSkill2Defence()
		{
			panelTrans.Find("btn_skill2defence").gameObject.SetActive(true);
		}

		public void HideSkill2Defence()
		{
			panelTrans.Find("btn_skill2defence").gameObject.SetActive(false);
		}

		public void HideClinchUI()
		{
			GetWidget<BtnGroundDefence>().Close();
			GetWidget<ClinchTimeManager>().Cancle();
			GetWidget<GroundSkillEnergy>().Close();
		}
	}
}

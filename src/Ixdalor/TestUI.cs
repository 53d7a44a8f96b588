/*
 * Draws a grid of debug buttons that a subclass supplies in MakeButtons through makeButton, plus
 * an End button that hides the panel. OnGUI resets the grid cursor on each pass, so it must run
 * inside Unity's GUI event handling.
 */
using UnityEngine;
using System;
using Ixdalor;

namespace Ixdalor
{
	public abstract class TestUI
	{
		public bool IsVisible { get; set; }

		private int buttonX;
		private int buttonY;
		public int MBGbuttonW;
		public int MBGbuttonH = 100;
		
		protected TestUI() {}
		public string announceString {get; protected set;}
		
		#region Button panel

		public void OnGUI()
		{	
			if (!IsVisible)
				return;
			
			resetButton();
			
			MakeButtons();

			if (GUI.Button(new Rect(Screen.width/3*2, Screen.height/10*9, Screen.width/3-10, Screen.height/10-10), "End")) {
				IsVisible = false;
			}

		}
		
		protected abstract void MakeButtons();
		
		protected void Log(string message) {
			Debug.Log(message);
			announceString = message;
		}

		protected bool makeButton(string label) {
			// On a 1920x1080 screen this gives buttons 360 wide and 90 high, 5 to a row, with rows
			// starting at x 60; the third button of the second row sits at x 782, y 192 when
			// MBGbuttonH is 100.
			int buttonWidth = Math.Min(Screen.width,Screen.height)/3;
			int buttonHeight = buttonWidth / 4;
	
			// Calculate number of buttons that fit per row
			int numberOfButtonsPerRow = Screen.width / buttonWidth;
	
			// Calculate the starting point of the button rows on x axis
			int startOfButtonRow = (Screen.width - (buttonWidth * numberOfButtonsPerRow)) / 2;
	
			bool result = GUI.Button(new Rect((startOfButtonRow + (buttonX * (buttonWidth + 1))), (MBGbuttonH + 1) + (buttonY * (buttonHeight + 1)), buttonWidth, buttonHeight),label);
			
			buttonX++;
			if (buttonX == numberOfButtonsPerRow) {
				buttonX = 0;
				buttonY++;
			}
			
			return result;
		}
		
		private void resetButton()
		{
			buttonX = 0;
			buttonY = 0;
		}
		#endregion
	};
};

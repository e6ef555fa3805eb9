using System;
using System.Collections.Generic;

namespace Player
{
	public class PlayerHealth
	{
		// Damage of each attack, by its string ID.
		static readonly Dictionary<string, int> damages = new Dictionary<string, int>
		{
			{ "clinch1", 15 }, { "clinch2", 20 },
			{ "ragepunch1", 8 }, { "ragepunch2", 10 }, { "ragepunch3", 12 },
			{ "ragepunch4", 14 }, { "ragepunch5", 16 }, { "ragepunch6", 30 },
		};

		public int health = 100;

		// A defended attack does half its damage, a dodged one none.
		public int GetDamage(string attackAction, bool defending, bool dodging)
		{
			if (dodging)
			{
				return 0;
			}
			int damage = damages[attackAction];
			return defending ? damage / 2 : damage;
		}

		public void Hitted(int damage, string attackAction)
		{
			health = Math.Max(0, health - damage);
		}
	}
}

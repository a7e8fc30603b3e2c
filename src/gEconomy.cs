using System.Collections.Generic;

/// <summary>
/// The game's price tables and quest cards, as static data. Prize prices are keyed by the prize
/// id as text ("1".."10"); quest cards by card id (1..4 ocean, 5..8 jungle).
/// </summary>
public static class gEconomy
{
	public static Dictionary<string, mPrizeValues> prizeValuesOcean = PrizeValues(10, 1);
	public static Dictionary<string, mPrizeValues> prizeValuesJungle = PrizeValues(15, 2);

	public static Dictionary<int, mQuestCard> questCardsList = QuestCards();

	private static Dictionary<string, mPrizeValues> PrizeValues(int coinsPerId, int bucksPerId)
	{
		Dictionary<string, mPrizeValues> values = new Dictionary<string, mPrizeValues>();
		for (int id = 1; id <= 10; id++)
			values[id.ToString()] = new mPrizeValues { Coins = coinsPerId * id, Bucks = bucksPerId * id };
		return values;
	}

	/// <summary>
	/// Each card holds four cells: bonus coins, bucks, a prize and an upgrade chip; the jungle cards
	/// start with a coin cell instead of the bonus coins. Upgrade ids run 1..4, within every upgrade kind.
	/// </summary>
	private static Dictionary<int, mQuestCard> QuestCards()
	{
		Dictionary<int, mQuestCard> cards = new Dictionary<int, mQuestCard>();
		int[] upgradeTypes = { gConstants.kCoinUpgrade, gConstants.kKarmaUpgrade, gConstants.kSpecialUpgrade, gConstants.kCoinUpgrade };
		for (int id = 1; id <= 8; id++)
		{
			cards[id] = new mQuestCard
			{
				id = id,
				cellsList = new mQuestCell[]
				{
					new mQuestCell { type = id > 4 ? gConstants.kCoinCell : gConstants.kBonusCoinCell, key = gConstants.kBronzeKey, quantity = 25 * id },
					new mQuestCell { type = gConstants.kBucksCell, key = gConstants.kBronzeKey, quantity = id + 1 },
					new mQuestCell { type = gConstants.kPrizeCell, key = gConstants.kBronzeKey, prizeId = id, prizeColor = id % 3, quantity = 1 },
					new mQuestCell { type = upgradeTypes[(id - 1) % 4], key = gConstants.kBronzeKey, prizeId = (id + 1) / 2, quantity = 1 },
				}
			};
		}
		return cards;
	}
}

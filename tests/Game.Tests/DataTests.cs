// Rules of the data tables: their cross references, multipliers, the sector and segment choice of
// a flight, and the text.
using Xunit;

public class DataTests
{
	[Fact]
	public void TablesLoadAndTheirReferencesResolve()
	{
		// Only the tables are loaded here, with no boot; each loop then follows one kind of cross
		// reference row by row and fails on the first that does not resolve.
		GameData.load();
		foreach (string key in Mission.getAllKeys())
		{
			Mission m = Mission.get(key);
			foreach (SegmentGroup g in m.segmentGroups)
				foreach (string s in g.segments)
					Assert.False(string.IsNullOrEmpty(Segment.get(s).scene));
			foreach (string story in m.stories)
				Assert.NotNull(Character.get(MissionStory.get(story).character));
		}
		foreach (string key in CrewMember.getAllKeys())
			Assert.NotEqual(string.Empty, Powerup.getIdForCrew(key));
		foreach (string key in Spaceship.getAllKeys())
			Assert.NotNull(ShipStat.get(Spaceship.get(key).stat));
		foreach (string key in LeaderboardNPC.getAllKeys())
			Assert.True(Character.get(key).socialNPC);
		foreach (string key in Job.getAllKeys())
			Assert.NotNull(Job.getType(Job.get(key).type));
		foreach (string key in Achievement.getAllKeys())
			Assert.NotNull(Job.getType(Achievement.get(key).type));
		// Sector indices 0 to 5 are checked; a forceMission of length zero is skipped, and any
		// other must name an existing mission.
		for (int i = 0; i < 6; i++)
		{
			string force = Sector.get(i).forceMission;
			if (force.Length > 0) Assert.NotNull(Mission.get(force));
		}
		Assert.True(Spaceship.get(Constants.getString("startingShip")).isFree);
		Assert.True(Mission.get(Constants.getString("introTutorial")).tutorial);
		Assert.NotNull(CrewMember.get(Constants.getString("tutorialCrewMember")));
		// the impulse buy needs packages of one currency alone
		Assert.Contains(SaleItem.getAllKeys(), k => SaleItem.get(k).rewards.onlyReward(Reward.Type.premium));
		Assert.Contains(SaleItem.getAllKeys(), k => SaleItem.get(k).rewards.onlyReward(Reward.Type.credits));
	}

	[Fact]
	public void MultiplierFollowsTheStarsOfTheLastUpdate()
	{
		TestGame.fresh();
		Player p = Player.getCurrent();
		Multiplier first = Multiplier.playerGetMultiplier(p, Multiplier.Type.Score);
		Assert.Equal(0, first.stars);
		Multiplier next = first.getNext();
		Assert.True(next.stars > 0 && next.amount > first.amount);

		// Raising the STARS counter to the next threshold does not change the multiplier on its
		// own; the old one comes back until playerUpdateMutliplier re-reads the stars.
		p.setCounter(Job.STARS, next.stars);
		Assert.Same(first, Multiplier.playerGetMultiplier(p, Multiplier.Type.Score));
		Multiplier.playerUpdateMutliplier(p, Multiplier.Type.Score);
		Assert.Same(next, Multiplier.playerGetMultiplier(p, Multiplier.Type.Score));
		// the credit multiplier keeps its own update
		Assert.Same(Multiplier.get(Multiplier.getMultiplierForStars(Multiplier.Type.Credits, 0)),
			Multiplier.playerGetMultiplier(p, Multiplier.Type.Credits));

		// Walks getNext until a multiplier returns itself, which marks the top; a star count 100
		// past the top's threshold must still map to that same top.
		Multiplier top = next;
		while (top.getNext() != top) top = top.getNext();
		Assert.Same(top, Multiplier.get(Multiplier.getMultiplierForStars(Multiplier.Type.Score, top.stars + 100)));
	}

	[Fact]
	public void FlightRunsThroughEverySectorAndOnPastTheLast()
	{
		GameData.load();
		// Sector.get clamps at both ends: -1 gives sector 0, and the walk stops when an index
		// returns the sector before it, which index 1000 must return too.
		Assert.Same(Sector.get(0), Sector.get(-1));
		Sector last = Sector.get(0);
		for (int i = 1; Sector.get(i) != last; i++) last = Sector.get(i);
		Assert.Same(last, Sector.get(1000));

		// the tutorial is never drawn, and a sector offers only the missions allowed there
		for (int i = 0; i < 50; i++)
		{
			// Fifty random draws for sector 0 make a chance-based check: no draw may be a tutorial
			// or have a minSector above 0.
			Mission m = Mission.get(Mission.getRandomKeyForSector(0));
			Assert.False(m.tutorial);
			Assert.True(m.minSector <= 0);
		}
		foreach (string key in GameData.getKeys(Segment.TYPE))
		{
			Segment s = Segment.get(key);
			// For every segment, validForDifficulty(-1) must agree with minSector <= 0 in both the
			// true and the false case.
			Assert.Equal(s.minSector <= 0, s.validForDifficulty(-1));
		}
	}

	[Fact]
	public void TextFillsItsPlaceholders()
	{
		// Loc.t takes the key, then placeholder names each followed by its value; here Loc.c
		// supplies the crew name for NAME.
		Assert.Equal("Hire Ada to unlock.", Loc.t("powerup_unlock_requirements", "NAME", Loc.c("crew_engineer_name")));
		Assert.Equal("7/9", Loc.t("hud_cargo", "AMOUNT", "7", "TOTAL", "9"));
		// With 999 as the second argument, 1500 is shortened to 1.5K while 999 stays whole, so the
		// cut lies between the two.
		Assert.Equal("1.5K", DataUtils.abreviateNumber(1500f, 999));
		Assert.Equal("999", DataUtils.abreviateNumber(999f, 999));
		Assert.False(string.IsNullOrEmpty(Dialog.d("hints", "loading")));
	}
}

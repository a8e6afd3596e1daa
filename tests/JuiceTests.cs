/*
 * Checks the juicer on level 3: a juice made there waits in a free holder and is served by
 * clicking that holder. A juice no customer ordered stays in its holder, and once both holders are
 * full the next juice is thrown away.
 */
using Xunit;

public class JuiceTests : GameTest
{
    [Fact]
    public void theJuicerMakesAJuiceThatAClickOnItsHolderServes()
    {
        start((GameConstants.levelNumber, 2));
        play(3);
        click("Juicer");
        // At 3.8 seconds the juice is not ready and the holder is still free; by 4.1 seconds it
        // is, so making a juice takes between those two times.
        wait(3.8f);
        Customer second = find<Customer>("Customer2");
        Assert.Equal("TABLE1_JUICE", second.orderID[0]);
        Assert.True(find<Table1_ReadyToServeItemHolder>("JuiceHolder1").isFree);
        wait(0.3f);
        Assert.False(find<Table1_ReadyToServeItemHolder>("JuiceHolder1").isFree);
        Assert.Equal("juice", sprite("Juice(Clone)"));
        click("JuiceHolder1");
        Assert.True(find<Table1_ReadyToServeItemHolder>("JuiceHolder1").isFree);
        wait(0.5f);
        // A served juice is worth 5 coins to the customer who ordered it.
        Assert.Equal(5, second.rewardOfItems);
        Assert.False(shown("Juice(Clone)"));
    }

    [Fact]
    public void aJuiceNobodyWantsStaysAndOneWithNoFreeHolderIsThrownAway()
    {
        start((GameConstants.levelNumber, 2));
        // Level 1 has no juicer, and its first customer never orders juice.
        play(1);
        Assert.False(shown("Juicer"));
        Assert.DoesNotContain("TABLE1_JUICE", find<Customer>("Customer1").orderID);

        start((GameConstants.levelNumber, 2));
        play(3);
        for (int i = 0; i < 3; i++)
        {
            click("Juicer");
            wait(4.1f);
        }
        // Three juices but only two holders, so the third one does not stay in the kitchen.
        Assert.Equal(2, System.Linq.Enumerable.Count(UnityEngine.Engine.activeObjects(), shownObject => shownObject.name == "Juice(Clone)"));
        click("JuiceHolder1");
        click("JuiceHolder2");
        Assert.True(find<Table1_ReadyToServeItemHolder>("JuiceHolder1").isFree);
        // Only the second customer wanted juice, so the first holder is served and cleared while
        // the second juice stays.
        Assert.False(find<Table1_ReadyToServeItemHolder>("JuiceHolder2").isFree);
    }
}

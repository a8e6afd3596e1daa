/*
 * Builds the level screen and the kitchen with no scene assets: open sets up the engine, points
 * PlayerPrefs at the given file, registers one builder method per scene name and loads the level
 * screen. After that, command drives play by clicking active objects, running time or listing what
 * is active. Each builder creates GameObjects through small helpers (make, image, text, button,
 * dialogue), then wires the game's components by assigning their public fields. This gives every
 * component its managers, texts, sprites and back-references. Sprites and audio clips carry only a
 * name, and look prints the sprite names to show which picture each Image has.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: builds the level screen and the kitchen from the game's classes as their
/// scenes would (objects, components, fields, button listeners, level data, blank sprites),
/// registers them for SceneManager and runs the player's commands.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These names are the keys the builders are registered under. The play button loads kitchen by
    /// this name and the table is given levelScreen, so a rename has to stay the same in all these
    /// places.
    /// </summary>
    public const string levelScreen = "LevelSelection";
    public const string kitchen = "Kitchen";
    /// <summary>
    /// Sets both the number of Level components and the spread of their scroll values. With 20,
    /// level n gets scroll (n - 1) / 19, so level 1 sits at 0 and level 20 at 1.
    /// </summary>
    public const int numberOfLevels = 20;

    public static void open(string playerPrefsFile)
    {
        Engine.reset();
        // PlayerPrefs is opened before any scene loads, because GameEconomy and the components
        // built below read and write PlayerPrefs once their scene runs.
        PlayerPrefs.open(playerPrefsFile);
        // Each builder is passed as a method group and so is not invoked here; it runs only when
        // SceneManager loads that name.
        Engine.registerScene(levelScreen, buildLevelScreen);
        Engine.registerScene(kitchen, buildKitchen);
        SceneManager.LoadScene(levelScreen);
        // One frame runs after the load, so the new scene gets a frame before the first command is
        // read.
        Engine.runFrames(Engine.frameTime);
    }

    /// <summary>
    /// "click NAME" clicks the active object of that name in a frame, "wait SECONDS" runs that
    /// much time and "look" lists the active objects with their texts and sprites.
    /// </summary>
    public static string command(string line)
    {
        // Splitting into at most two words keeps the command apart from the rest of the line. An
        // empty or unknown first word falls through to the usage text.
        string[] words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "click":
                // GameObject.Find returns only active objects, so a button inside a closed
                // dialogue or panel gives the no-active-object reply instead of being clicked.
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    return "no active object " + words[1] + "\n";
                }
                // Every enabled click handler on the object gets its own fresh PointerEventData.
                // The cast to Behaviour expects each handler to be a component with an enabled
                // flag, as Button is.
                foreach (IPointerClickHandler handler in target.GetComponents<IPointerClickHandler>())
                {
                    if (((Behaviour)handler).enabled)
                    {
                        handler.OnPointerClick(new PointerEventData());
                    }
                }
                // A frame runs after the handlers, so their effects get a frame before the empty
                // reply.
                Engine.runFrames(Engine.frameTime);
                return "";
            case "wait":
                // The invariant culture makes "0.5" mean half a second whatever the machine's
                // locale.
                Engine.runFrames(float.Parse(words[1], CultureInfo.InvariantCulture));
                return "";
            case "look":
                var list = new StringBuilder();
                // Each line is the name, then the text in quotes, then the sprite name in
                // brackets, e.g. Dustbin [dustbin]. Line breaks in a text become spaces so each
                // object stays on one output line.
                foreach (GameObject shown in Engine.activeObjects())
                {
                    list.Append(shown.name);
                    Text text = shown.GetComponent<Text>();
                    Image image = shown.GetComponent<Image>();
                    if (text != null)
                    {
                        list.Append(" \"" + text.text.Replace("\n", " ") + "\"");
                    }
                    // An Image built with a null sprite name prints no brackets.
                    if (image != null && image.sprite != null)
                    {
                        list.Append(" [" + image.sprite.name + "]");
                    }
                    list.Append('\n');
                }
                return list.ToString();
            default:
                return "commands: click NAME, wait SECONDS, look\n";
        }
    }

    /// <summary>
    /// SetParent keeps the world position by default, so x and y stay world coordinates even under
    /// a parent, and z is always 0. Activity is set last. A child made active under an inactive
    /// parent still stays hidden until the parent is shown.
    /// </summary>
    static GameObject make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        if (parent != null)
        {
            made.transform.SetParent(parent.transform);
        }
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// The sprite holds only its name, and that name is all look can show of it.
    /// </summary>
    static Sprite sprite(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Keeps the order of the names, so index 0 is the first stage or state and the last name is
    /// the last index.
    /// </summary>
    static Sprite[] sprites(params string[] names)
    {
        return Array.ConvertAll(names, sprite);
    }

    static Image image(string name, GameObject parent, string spriteName, bool active = true, float x = 0, float y = 0)
    {
        Image made = make(name, parent, active, x, y).AddComponent<Image>();
        // A null sprite name leaves the Image with no sprite, which look shows as a bare name.
        made.sprite = spriteName == null ? null : sprite(spriteName);
        return made;
    }

    static Text text(string name, GameObject parent, bool active = true)
    {
        return make(name, parent, active).AddComponent<Text>();
    }

    static GameObject button(string name, GameObject parent, Action onClick, bool active = true)
    {
        GameObject made = make(name, parent, active);
        // Clicking these by name works because Button handles pointer clicks and invokes onClick,
        // which runs this listener.
        made.AddComponent<Button>().onClick.AddListener(onClick);
        return made;
    }

    /// <summary>
    /// A dialogue with a text and a close button, shut at first.
    /// </summary>
    static Text dialogue(string name, GameObject parent, out GameObject made)
    {
        // The out parameter is copied into a local because a lambda cannot capture an out
        // parameter. The close button hides the dialogue through that local.
        GameObject shown = made = make(name, parent, false);
        button(name + "CloseButton", made, () => shown.SetActive(false));
        // The Text is created active inside the shut dialogue, so it shows as soon as the dialogue
        // is opened.
        return text(name + "Text", made);
    }

    /// <summary>
    /// Both scenes call this, so each scene gets its own SoundManager with two audio sources and
    /// the same set of named clips.
    /// </summary>
    static void addSound(GameObject managers)
    {
        SoundManager sound = managers.AddComponent<SoundManager>();
        sound.musicSource = make("Music", managers).AddComponent<AudioSource>();
        sound.effectsSource = make("Effects", managers).AddComponent<AudioSource>();
        // Like the sprites, each clip carries only its name.
        AudioClip clip(string name) => new AudioClip { name = name };
        sound.levelSelectionMusic = clip("level_selection_music");
        sound.buttonClip = clip("button");
        sound.popDownClip = clip("pop_down");
        sound.powerUpActiveClip = clip("power_up_active");
        sound.upgradeItemClip = clip("upgrade_item");
        sound.coinsSubtractClip = clip("coins_subtract");
        sound.itemThrowClip = clip("item_throw");
        sound.orderServeClip = clip("order_serve");
        sound.itemRecieveClip = clip("item_recieve");
    }

    static Tutorial addTutorial(GameObject managers)
    {
        // The hand and the step text start hidden under an active Tutorial object.
        Tutorial tutorial = make("Tutorial", managers).AddComponent<Tutorial>();
        tutorial.hand = image("TutorialHand", tutorial.gameObject, "hand", false).gameObject;
        tutorial.stepText = text("TutorialText", tutorial.gameObject, false);
        return tutorial;
    }

    static void buildLevelScreen()
    {
        GameObject managers = make("Managers");
        // Each scene adds its own GameEconomy, and its Awake sets the static instance. Because the
        // values live in PlayerPrefs, both instances read the same saved totals.
        managers.AddComponent<GameEconomy>();
        addSound(managers);
        addTutorial(managers);
        // Customer.sendCustomerWithOrder takes the steak order picture from
        // ProductsGame.instance.table1SteakSprite.
        make("Products").AddComponent<ProductsGame>().table1SteakSprite = sprite("steak_order_1");
        // All of the level screen's managers sit on one Managers object. LevelAndUpgradeManager
        // holds a reference to each of them.
        var manager = managers.AddComponent<LevelAndUpgradeManager>();
        var levelManager = manager.levelManager = managers.AddComponent<LevelManager>();
        var ui = manager.upgradesAndLevelUI = managers.AddComponent<UpgradesAndLevelUI>();
        var upgrades = manager.upgradeItemsManager = managers.AddComponent<UpgradeItemsManager>();
        var boosts = manager.BoostsManager = managers.AddComponent<BoostsManager>();
        var energy = manager.energyHandler = managers.AddComponent<EnergyHandler>();
        // The chained assignment gives four managers the back-reference to LevelAndUpgradeManager;
        // EnergyHandler gets none.
        levelManager.levelAndUpgradeManager = ui.levelAndUpgradeManager = upgrades.levelAndUpgradeManager = boosts.levelAndUpgradeManager = manager;
        energy.energyBuyAndAdd = 5;

        GameObject hud = make("HUD");
        ui.coinsText = text("CoinsText", hud);
        ui.gemsText = text("GemsText", hud);
        energy.energyText = text("EnergyText", hud);
        ui.keysText = text("KeysText", hud);
        ui.removeAdsButton = make("RemoveAdsButton", hud);

        GameObject levels = make("Levels");
        // The level manager gets a one-element array holding the only scroll bar.
        levelManager.scrollValueBar = new[] { make("LevelScroll", levels).AddComponent<Scrollbar>() };
        levelManager.level = new Level[numberOfLevels];
        for (int n = 1; n <= numberOfLevels; n++)
        {
            // Index n - 1 holds level n, so the array is zero-based while the names start at
            // Level1.
            Level level = levelManager.level[n - 1] = image("Level" + n, levels, null).gameObject.AddComponent<Level>();
            level.levelManager = levelManager;
            level.openImage = sprite("level_open");
            level.lockedImage = sprite("level_locked");
            level.levelText = text("Level" + n + "Number", level.gameObject);
            // Integer division by 4 raises the counts every fourth level. For example, n = 1 gives
            // 2 total customers, 1 target and a customer time of 44; n = 8 gives 4, 3 and 37; n =
            // 20 gives 7, 6 and 25.
            level.totalCustomers = 2 + n / 4;
            level.targetCustomers = 1 + n / 4;
            level.timeOfCustomer = 45 - n;
            // Without the float cast the division would be integer, giving 0 for every level
            // except the last.
            level.valueOfScroll = (n - 1) / (float)(numberOfLevels - 1);
        }

        // The target screen starts hidden. Play loads the kitchen and the close button goes
        // through the manager.
        GameObject targetScreen = ui.targetScreen = make("TargetScreen", null, false);
        ui.targetLevelText = text("TargetLevelText", targetScreen);
        ui.targetCustomersText = text("TargetCustomersText", targetScreen);
        ui.targetTimeText = text("TargetTimeText", targetScreen);
        upgrades.steakImages = new[] { image("SteakDish", targetScreen, "steak_order_1") };
        // Play loads the kitchen by its registered name, which runs buildKitchen.
        button("PlayButton", targetScreen, () => manager.loadScene(kitchen));
        button("CloseTargetButton", targetScreen, manager.hideTargetScreen);
        // The numbers are the gem price and the unlock level. For example, the double coins boost
        // costs 20 gems and reads Unlocks at Level 18. BoostsManager.clickOnBoosts uses this price
        // and statement in its buy dialogue.
        addBoost<InstantCookBoost>("InstantCookBoost", targetScreen, boosts, 10, "Cook everything at once!", 10);
        addBoost<SaveBurnBoost>("SaveBurnBoost", targetScreen, boosts, 12, "Nothing burns!", 12);
        addBoost<NoAngryCustomerBoost>("NoAngryCustomerBoost", targetScreen, boosts, 15, "No customer gets angry!", 15);
        addBoost<DoubleCoinsBoost>("DoubleCoinsBoost", targetScreen, boosts, 20, "Double coins!", 18);

        GameObject kitchenUpgrades = make("Upgrades");
        // The steak upgrade must stay at index 0, because the cast below assigns its order images
        // by that index.
        upgrades.upgradeItems = new UpgradeItems[]
        {
            addUpgrade<Table1_SteakUpgrade>("SteakUpgrade", "Steak", kitchenUpgrades, upgrades),
            addUpgrade<Table1_Steak_StoveUpgrade>("StoveUpgrade", "Steak Stove", kitchenUpgrades, upgrades)
        };
        ((Table1_SteakUpgrade)upgrades.upgradeItems[0]).upgradeOrderImages = sprites("steak_order_1", "steak_order_2", "steak_order_3");
        // The recommend mark is each item's third child (index 2), after the price info and the
        // finished image that addUpgrade creates first. Changing the child order there would pick
        // the wrong object here.
        upgrades.recommendMarks = Array.ConvertAll(upgrades.upgradeItems, item => item.transform.GetChild(2).gameObject);

        // The upgrade dialogue starts hidden. Its close button hides it again, and the buy buttons
        // call the UI manager.
        GameObject upgradeDialogue = ui.upgradeDialogue = make("UpgradeDialogue", null, false);
        ui.upgradeNameText = text("UpgradeNameText", upgradeDialogue);
        ui.upgradeCoinsText = text("UpgradeCoinsText", upgradeDialogue);
        ui.upgradeGemsText = text("UpgradeGemsText", upgradeDialogue);
        ui.advantageText = text("AdvantageText", upgradeDialogue);
        ui.quantityText = text("QuantityText", upgradeDialogue);
        ui.upgradeMessageText = text("UpgradeMessageText", upgradeDialogue);
        button("BuyWithCoinsButton", upgradeDialogue, ui.buyUpgradeWithCoins);
        button("BuyWithGemsButton", upgradeDialogue, ui.buyUpgradeWithGems);
        button("UpgradeCloseButton", upgradeDialogue, () => upgradeDialogue.SetActive(false));

        // dialogue builds each dialogue shut and hands it back through out, straight into the
        // manager's field, while its Text goes into another field.
        ui.messageText = dialogue("MessageDialogue", null, out ui.messageDialogue);
        dialogue("ShopDialogue", null, out ui.shopDialogue).text = "Shop";
        boosts.informationText = dialogue("BoostInfoDialogue", null, out boosts.informationDialogue);
        boosts.buyText = dialogue("BoostBuyDialogue", null, out boosts.buyDialogue);
        // Both buttons live inside the buy dialogue. BoostsManager.clickOnBoosts shows the buy
        // button when the gems are enough and the shop button otherwise.
        boosts.buyButton = button("BuyBoostButton", boosts.buyDialogue, boosts.buyBoost);
        boosts.shopButton = button("BoostShopButton", boosts.buyDialogue, boosts.openShop);

        // The loading screen starts hidden, with its fill image and text as children.
        manager.loadingScreen = make("LoadingScreen", null, false);
        manager.fillLoadingImage = image("LoadingFill", manager.loadingScreen, "loading_bar");
        manager.LoadingText = text("LoadingText", manager.loadingScreen);
    }

    static void addBoost<T>(string name, GameObject parent, BoostsManager manager, int price, string statement, int unlockLevel) where T : Boosts, new()
    {
        // Each boost starts with the locked picture at half alpha. Its hidden Active badge and
        // hidden count text are children of the boost image.
        Image shown = image(name, parent, "boost_locked");
        shown.color = new Color(1, 1, 1, 0.5f);
        T boost = shown.gameObject.AddComponent<T>();
        // The Button on the boost image forwards clicks to the boost component's clickOnBoost.
        shown.gameObject.AddComponent<Button>().onClick.AddListener(boost.clickOnBoost);
        image(name + "Active", shown.gameObject, "boost_active", false);
        boost.textForNumberOfBoosts = text(name + "Count", shown.gameObject, false);
        boost.boostsManager = manager;
        // The unlocked sprite is named after the object, e.g. InstantCookBoost_unlocked.
        boost.changeImage = sprite(name + "_unlocked");
        boost.priceOfBoost = price;
        boost.textForStatemt = statement;
        // For example, an unlock level of 10 gives "Unlocks at Level 10".
        boost.unlockReqString = "Unlocks at Level " + unlockLevel;
    }

    static T addUpgrade<T>(string name, string itemName, GameObject parent, UpgradeItemsManager manager) where T : UpgradeItems, new()
    {
        Image shown = image(name, parent, null);
        shown.gameObject.AddComponent<Button>();
        T item = shown.gameObject.AddComponent<T>();
        item.upgradeItemsManager = manager;
        item.nameOfItem = itemName;
        // Both upgrades on this screen belong to table 1.
        item.tableNumber = 1;
        item.boxImage = sprite("upgrade_box");
        // Stage sprites follow the object name, e.g. SteakUpgrade_stage_1 to SteakUpgrade_stage_3.
        item.upgradeImages = sprites(name + "_stage_1", name + "_stage_2", name + "_stage_3");
        item.priceInfo = make(name + "Price", shown.gameObject);
        item.coinsInfoText = text(name + "Coins", item.priceInfo);
        item.finishUpgradeImage = image(name + "Finished", shown.gameObject, "upgrade_finished", false);
        // Created third, so it is child index 2, which buildLevelScreen reads as the recommend
        // mark.
        make(name + "Recommended", shown.gameObject, false);
        return item;
    }

    static void buildKitchen()
    {
        // The kitchen builds its own economy, sound and tutorial, separate from the level
        // screen's.
        GameObject managers = make("Managers");
        managers.AddComponent<GameEconomy>();
        addSound(managers);
        Tutorial tutorial = addTutorial(managers);

        GameObject tableObject = make("Table1");
        // The Table1 component is held as a Table. All five managers share its object, and each
        // gets the table back-reference below.
        Table table = tableObject.AddComponent<Table1>();
        var customers = table.customerManager = tableObject.AddComponent<CustomerManager>();
        var plates = table.plateManager = tableObject.AddComponent<PlateManager>();
        var items = table.itemManager = tableObject.AddComponent<ItemManager>();
        var makers = table.makerManager = tableObject.AddComponent<MakerManager>();
        var holders = table.readyToServeItemHolderManager = tableObject.AddComponent<ReadyToServeItemHolderManager>();
        customers.table = plates.table = items.table = makers.table = holders.table = table;
        // The dustbin sits at (8, -4) and is given the table too.
        table.dustbin = image("Dustbin", null, "dustbin", true, 8, -4).gameObject.AddComponent<Dustbin>();
        table.dustbin.table = table;
        // The table holds the level screen's registered name.
        table.levelSceneName = levelScreen;

        GameObject hud = make("HUD");
        table.coinsText = text("KitchenCoinsText", hud);
        table.gemsText = text("KitchenGemsText", hud);
        table.targetText = text("TargetText", hud);
        table.sideTargetText = text("SideTargetText", hud);
        table.levelEndText = text("LevelEndText", hud, false);

        // There are two stay positions, at x 0 and 4 on y 5.
        customers.customerStayPosition = new CustomerStayPosition[2];
        for (int i = 0; i < 2; i++)
        {
            customers.customerStayPosition[i] = make("Place" + (i + 1), null, true, i * 4, 5).AddComponent<CustomerStayPosition>();
        }
        string[] orderParts = { GameConstants.table1Steak, GameConstants.table1Cucumber, GameConstants.table1Tomato, GameConstants.table1RedSauce, GameConstants.table1BrownSauce, GameConstants.table1Juice };
        // Three customers share the two stay positions and all start at (-10, 5). Customer.Start
        // records that position as the point each customer walks back to when it leaves.
        customers.customer = new Customer[3];
        for (int i = 0; i < 3; i++)
        {
            string name = "Customer" + (i + 1);
            Customer customer = customers.customer[i] = image(name, null, "customer_" + (i + 1), true, -10, 5).gameObject.AddComponent<Customer>();
            customer.gameObject.AddComponent<Animator>();
            customer.customerManager = customers;
            customer.timeBar = image(name + "Time", customer.gameObject, "time_bar");
            customer.orders = new GameObject[2];
            for (int j = 0; j < 2; j++)
            {
                // Each order slot starts hidden and holds one Image per part, named by the part's
                // id. sendCustomerWithOrder shows a part when the order id contains that name, and
                // it swaps the steak part's sprite for the ProductsGame one.
                customer.orders[j] = make(name + "Order" + (j + 1), customer.gameObject, false);
                foreach (string part in orderParts)
                {
                    image(part, customer.orders[j], part.ToLower() + "_order");
                }
            }
        }

        table.stoves = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // The three stoves stand at x 0, 2 and 4 on y -2.
            table.stoves[i] = image("Stove" + (i + 1), null, "stove", true, i * 2, -2).gameObject;
        }

        GameObject tray = make("Tray");
        Table1_Steak steak = image("Steak", tray, null, true, -4, -4).gameObject.AddComponent<Table1_Steak>();
        steak.itemUpgradeRaw = sprites("steak_raw_1", "steak_raw_2", "steak_raw_3");
        steak.itemUpgradeInPlate = sprites("steak_plate_1", "steak_plate_2", "steak_plate_3");
        // Each stage has four sprites in order: cooking, cooking more, cooked and burnt. The
        // transformation array starts with four empty slots.
        steak.imagesTransforamtion = new Sprite[4];
        steak.Upgraded0mages = sprites("steak_1_cooking", "steak_1_cooking_more", "steak_1_cooked", "steak_1_burnt");
        steak.Upgraded1Images = sprites("steak_2_cooking", "steak_2_cooking_more", "steak_2_cooked", "steak_2_burnt");
        steak.upgraded2Images = sprites("steak_3_cooking", "steak_3_cooking_more", "steak_3_cooked", "steak_3_burnt");
        // The add-ons line up on the tray at x -2 to 4 and y -4, to the right of the steak at -4.
        Table1_AdOns cucumber = addAdOn<Table1_Salad_Lettuce>("Cucumber", tray, -2);
        Table1_AdOns tomato = addAdOn<Table1_Salad_Tomato>("Tomato", tray, 0);
        Table1_AdOns redSauce = addAdOn<Table1_Sauce_Red>("RedSauce", tray, 2);
        Table1_AdOns brownSauce = addAdOn<Table1_Sauce_Brown>("BrownSauce", tray, 4);
        items.items = new Item[] { steak, cucumber, tomato, redSauce, brownSauce };
        foreach (Item item in items.items)
        {
            // Every item gets the item manager back-reference.
            item.itemManager = items;
        }

        plates.plates = new Plate[2];
        for (int i = 0; i < 2; i++)
        {
            string name = "Plate" + (i + 1);
            // The two plates stand at x 0 and 2 on y -6.
            Plate plate = plates.plates[i] = image(name, null, "plate", true, i * 2, -6).gameObject.AddComponent<Table1_SteakPlate>();
            plate.plateManager = plates;
            // plate is declared inside the loop, so each lambda captures its own plate, and each
            // button passes that plate's object to clickedOnPlate.
            plate.gameObject.AddComponent<Button>().onClick.AddListener(() => plates.clickedOnPlate(plate.gameObject));
            // These three sprite-less children are the plate's main slot and its two add-on slots.
            image(name + "Main", plate.gameObject, null);
            image(name + "AdOn1", plate.gameObject, null);
            image(name + "AdOn2", plate.gameObject, null);
        }

        Maker juicer = image("Juicer", null, "juicer", true, 6, -2).gameObject.AddComponent<Maker>();
        juicer.makerManager = makers;
        // The juice starts hidden at the juicer's own spot.
        juicer.juice = image("Juice", null, "juice", false, 6, -2).gameObject;
        juicer.juice.AddComponent<OrderServingScript>();
        makers.makers = new[] { juicer };
        holders.readyToServeHolder = new ReadyToServeItemHolder[2];
        for (int i = 0; i < 2; i++)
        {
            // The two juice holders stand at x 8, on y 0 and 2.
            var holder = make("JuiceHolder" + (i + 1), null, true, 8, i * 2).AddComponent<Table1_ReadyToServeItemHolder>();
            holder.readyToServeItemHolderManager = holders;
            holders.readyToServeHolder[i] = holder;
        }

        table.unlockItems = new[] { juicer.gameObject, cucumber.gameObject, tomato.gameObject, brownSauce.gameObject, redSauce.gameObject };
        // These levels pair with the items above by index: the juicer at 3, cucumber at 5, tomato
        // at 7, brown sauce at 9 and red sauce at 11.
        table.unlockLevels = new[] { 3, 5, 7, 9, 11 };
        // The seven tutorial targets are listed in step order, starting with the steak and the
        // first stove.
        tutorial.stepTargets = new[] { steak.gameObject, table.stoves[0], plates.plates[0].gameObject, juicer.gameObject, cucumber.gameObject, tomato.gameObject, redSauce.gameObject };

        buildAutoServe(table);
    }

    static T addAdOn<T>(string name, GameObject tray, float x) where T : Table1_AdOns, new()
    {
        T adOn = image(name, tray, null, true, x, -4).gameObject.AddComponent<T>();
        // Sprite names are the lowercased object name, e.g. RedSauce gives redsauce_raw and
        // redsauce_plate, each in a one-element array.
        adOn.itemUpgradeRaw = sprites(name.ToLower() + "_raw");
        adOn.itemUpgradeInPlate = sprites(name.ToLower() + "_plate");
        adOn.unlockParticles = make(name + "Unlocked", adOn.gameObject, false);
        return adOn;
    }

    static void buildAutoServe(Table table)
    {
        // The power-up lives on its own object and is given the table.
        PowerUp powerUp = make("PowerUps").AddComponent<PowerUp>();
        powerUp.table = table;
        Image shown = image("AutoServe", null, "auto_serve", true, -8, 0);
        var boost = shown.gameObject.AddComponent<AutoServeCustomerBoost>();
        // The Button forwards clicks to clickOnPowerUp.
        shown.gameObject.AddComponent<Button>().onClick.AddListener(boost.clickOnPowerUp);
        image("AutoServeActive", shown.gameObject, "boost_active", false);
        boost.textForNumberOfBoosts = text("AutoServeCount", shown.gameObject, false);
        boost.powerUp = powerUp;
        // The auto-serve power-up costs 20.
        boost.priceOfPowerUp = 20;
        boost.Particles = make("AutoServeParticles", shown.gameObject, false);
        boost.HighlightBG = make("AutoServeHighlight", null, false);

        // The info dialogue sits inside a hidden panel, so opening the dialogue alone does not
        // show it until the panel is active too.
        boost.infoText = dialogue("AutoServeInfoDialogue", make("AutoServeInfoPanel", null, false), out boost.infoDialogue);
        // The buy dialogue is hidden twice, by itself and by its hidden panel, so both have to be
        // shown.
        GameObject buyDialogue = boost.buyDialogue = make("AutoServeBuyDialogue", make("AutoServeBuyPanel", null, false), false);
        boost.buyInfoText = text("AutoServeBuyText", buyDialogue);
        // The close button passes the buy dialogue itself to clickOnCrossButtonOfDialogue.
        button("AutoServeCloseButton", buyDialogue, () => boost.clickOnCrossButtonOfDialogue(buyDialogue));
        boost.dialogueInformationPart = make("AutoServeInformation", buyDialogue, false);
        boost.priceText = text("AutoServePrice", boost.dialogueInformationPart, false);
        boost.textOfInformation = text("AutoServeNeed", boost.dialogueInformationPart);
        boost.moreCoinsRequiredObject = make("AutoServeNeedGems", boost.dialogueInformationPart, false);
        // All three buttons start hidden and call the same clickOnOkButton.
        boost.buyBoostButton = button("AutoServeBuyButton", buyDialogue, boost.clickOnOkButton, false);
        boost.buyGemsButton = button("AutoServeShopButton", buyDialogue, boost.clickOnOkButton, false);
        boost.buyFreeButton = button("AutoServeFreeButton", buyDialogue, boost.clickOnOkButton, false);
        // Like the level screen's shop dialogue, this one is shut with the fixed text "Shop", and
        // it sits inside its own hidden panel.
        dialogue("KitchenShopDialogue", make("KitchenShopPanel", null, false), out boost.shopDialogue).text = "Shop";
    }
}

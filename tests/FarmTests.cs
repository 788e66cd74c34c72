/*
 * Checks the farm levels' trigger-driven play: the lion chasing and attacking, fruit baskets
 * counting toward completion, baskets loaded into a cart, the horse cart and grass leading home,
 * and the timed level endings. Each test loads the demo scene for a saved level through Demo, adds
 * the extra objects with Add and Child, and wires their fields by hand. It then runs one frame
 * before the first trigger, sends entries with Enter, and advances time with Engine.Frame or Run.
 * The Lion and Cart helpers return objects already linked to the scene's UIHandler, which holds
 * the count and the complete and fail dialogues the tests read.
 */
using UnityEngine;
using Xunit;

public class FarmTests : GameTest
{
	// The lion as the scene holds it: an agent wandering between two waypoints, and its range trigger.
	static LionAttacking Lion(UIHandler ui, GameObject player)
	{
		EnemyHandling lion = Add<EnemyHandling>("Lion");
		lion.gameObject.AddComponent<NavMeshAgent>();
		lion.gameObject.AddComponent<Animator>();
		lion.gameObject.AddComponent<LionScript>().player = player.transform;
		// Two waypoints at x = -5, five units apart along z, give the lion a route of its own
		// while the player is away.
		lion.goal = new[] { new GameObject("Waypoint").transform, new GameObject("Waypoint").transform };
		lion.goal[0].position = new Vector3(-5, 0, 0);
		lion.goal[1].position = new Vector3(-5, 0, 5);
		lion.Target = player.transform;
		lion.uihandlerScript = ui;
		// The range is a separate trigger object that points back at the lion and its
		// EnemyHandling, so an Enter on it is what switches the lion into its in-range state.
		LionAttacking range = Add<LionAttacking>("LionRange");
		range.Lion = lion.gameObject;
		range.enemyhandlingScript = lion;
		return range;
	}

	[Fact]
	public void TheLionChasesThePlayerInRangeAttacksAndTheGameFails()
	{
		UIHandler ui = Demo(0);
		GameObject dude = GameObject.Find("Dude");
		LionAttacking range = Lion(ui, dude);
		EnemyHandling lion = range.enemyhandlingScript;
		Engine.Frame();
		// At x = 20 the player is inside the 25 units that the next test contrasts with x = 40, so
		// the lion is expected to be moving at agent speed 2.
		dude.transform.position = new Vector3(20, 0, 0);
		Engine.Frame();
		Assert.True(lion.IsMov);
		Assert.Equal(2, lion.GetComponent<NavMeshAgent>().speed);
		Enter(range, dude);
		Assert.True(lion.IsRng);
		// Run(8) steps 400 frames of 0.02 s: the loop runs while i * 0.02 < 7.999, that is for i =
		// 0 to 399.
		Run(8);
		Assert.True(lion.IsAttack);
		// The attack must have brought the lion within 2.5 units, and a caught player fails the
		// game with time stopped.
		Assert.True(Vector3.Distance(lion.transform.position, dude.transform.position) <= 2.5f);
		Assert.True(ui.GameFailDialogue.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheLionIgnoresAPlayerBeyondTwentyFiveUnitsAndAnyoneElse()
	{
		UIHandler ui = Demo(0);
		GameObject dude = GameObject.Find("Dude");
		LionAttacking range = Lion(ui, dude);
		Engine.Frame();
		// The player is 40 units out when it enters the range, so the entry is refused; moving to
		// x = 10 afterwards without a new entry must not start the attack.
		dude.transform.position = new Vector3(40, 0, 0);
		Engine.Frame();
		Enter(range, dude);
		dude.transform.position = new Vector3(10, 0, 0);
		Engine.Frame();
		// A plain object with no player tag; Enter gives it a Collider so the trigger message has
		// one to pass.
		Enter(range, new GameObject("Cow"));
		Assert.False(range.enemyhandlingScript.IsRng);
		Assert.True(range.enemyhandlingScript.IsMov);
	}

	[Fact]
	public void TheSeventhCaughtBasketCompletesTheLevelOnce()
	{
		UIHandler ui = Demo(6);
		GameObject dude = GameObject.Find("Dude");
		FruitCatching field = Add<FruitCatching>("Field");
		field.UihandlerScript = ui;
		Engine.Frame();
		Enter(field, dude);
		Assert.True(ui.FruitCatchingButton.activeSelf);
		for (int i = 0; i < 7; i++)
		{
			fruitTrigger tree = Add<fruitTrigger>("Tree");
			tree.UihandlerScript = ui;
			// Each tree gets its own Basket child whose CountingScript reports to the same
			// UIHandler that keeps the count.
			tree.TriggeredFruit = Child(tree.gameObject, "Basket");
			tree.TriggeredFruit.AddComponent<CountingScript>().uihandlerScript = ui;
			tree.MapPointt = new GameObject("MapPoint");
			Engine.Frame();
			// Before the player reaches a tree its basket is hidden, and before the seventh catch
			// the level must not yet be complete.
			Assert.False(tree.TriggeredFruit.activeSelf || ui.GameCompleteDialogue.activeSelf);
			Enter(tree, dude);
			// The button click, not the trigger alone, shows the basket and hides the tree's map
			// point and the button.
			ui.FruitCatchingButtonOnClick();
			Assert.True(tree.TriggeredFruit.activeSelf);
			Assert.False(tree.MapPointt.activeSelf || ui.FruitCatchingButton.activeSelf);
		}
		// One more frame after the seventh click lets the last basket be counted; only then is the
		// count 7 and the dialogue shown.
		Engine.Frame();
		Assert.Equal(7, ui.CountOfFruitCatching);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
		// Hiding the dialogue while the count stays at 7 and running another frame checks that
		// completion fires once, not on every frame.
		ui.GameCompleteDialogue.SetActive(false);
		Engine.Frame();
		Assert.False(ui.GameCompleteDialogue.activeSelf);
	}

	// The cart-loading level: the cart with the given number of children, and a place for each basket.
	static ShiftingFruitsToCart[] Cart(UIHandler ui, int children, params string[] baskets)
	{
		// The tests expect completion to go by the cart's child count, so the children added here
		// count as baskets already loaded.
		levelhandling handling = Add<levelhandling>("LevelHandling");
		handling.LevelCamera = new GameObject("Camera");
		handling.Lev8CamPosition = new GameObject("CameraPosition");
		handling.jumpButon = new GameObject("JumpButton");
		handling.cart = new GameObject("Cart");
		for (int i = 0; i < children; i++) Child(handling.cart);
		handling.UihandlerScript = ui;
		// The link is set both ways because the drop button is clicked on the UIHandler, while the
		// places go through the level handling.
		ui.levelhandlingScript = handling;
		ShiftingFruitsToCart[] places = new ShiftingFruitsToCart[baskets.Length];
		for (int i = 0; i < baskets.Length; i++)
		{
			places[i] = Add<ShiftingFruitsToCart>("Place");
			// Each place's first child is an arrow that starts hidden; the test expects the place
			// to show it after a frame.
			Child(places[i].gameObject, "Arrow").SetActive(false);
			places[i].UihandlerScript = ui;
			places[i].levelHandlingScript = handling;
			// The basket's name decides whether it may go into the cart: Lemon and Fruits are
			// loaded, Stone is not.
			places[i].Toukri = new GameObject(baskets[i]);
			places[i].MapPointt = new GameObject("MapPoint");
		}
		Engine.Frame();
		return places;
	}

	[Fact]
	public void DroppingTheFourteenthCartChildCompletesTheLevel()
	{
		UIHandler ui = Demo(7);
		// Twelve children plus two accepted baskets make fourteen, the count at which the level
		// completes.
		ShiftingFruitsToCart[] places = Cart(ui, 12, "Lemon", "Fruits");
		foreach (ShiftingFruitsToCart place in places)
		{
			Assert.True(place.transform.GetChild(0).gameObject.activeSelf);
			Enter(place, GameObject.Find("Dude"));
			Assert.True(ui.FruitDropingToCartButton.activeSelf);
			Assert.False(ui.GameCompleteDialogue.activeSelf);
			ui.FruitDropingToCartButtonOnClick();
			// A dropped basket is reparented under the cart, and the drop hides both the button
			// and the place's map point.
			Assert.Same(ui.levelhandlingScript.cart.transform, place.Toukri.transform.parent);
			Assert.False(ui.FruitDropingToCartButton.activeSelf || place.MapPointt.activeSelf);
			Engine.Frame();
		}
		Near(new Vector3(-0.2f, 1.101f, -0.437f), places[0].Toukri.transform.localPosition);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
	}

	[Fact]
	public void AnUnknownBasketStaysOutAndAFullCartCompletesOnlyOnce()
	{
		UIHandler ui = Demo(7);
		// With fourteen children the cart is already full, so the level completes although the
		// Stone basket stays without a parent.
		ShiftingFruitsToCart place = Cart(ui, 14, "Stone")[0];
		Enter(place, GameObject.Find("Dude"));
		ui.FruitDropingToCartButtonOnClick();
		Engine.Frame();
		Assert.Null(place.Toukri.transform.parent);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
		// As with the fruit count, another frame after hiding the dialogue must not show it again.
		ui.GameCompleteDialogue.SetActive(false);
		Engine.Frame();
		Assert.False(ui.GameCompleteDialogue.activeSelf);
	}

	[Fact]
	public void TheCartDropReturnsControlAndGrassOnTheHorseOpensTheHomeThatCompletes()
	{
		UIHandler ui = Demo(4);
		// Player() gives the rider speed 6, so the 0.7 asserted later can only come from the
		// field.
		ThirdPersonController controller = Player();
		FIeldUriya field = Add<FIeldUriya>("Field");
		field.Joystick = controller.JoyStick.gameObject;
		field.cartAnimator = Add<Animator>("Cart");
		field.cartAnimator.enabled = false;
		field.Gobar = new GameObject("Gobar");
		field.dropingGobargettingPosintion = new GameObject("DropPosition");
		// The drop position at (1, 2, 3) is where Gobar must reappear once the cart run is over.
		field.dropingGobargettingPosintion.transform.position = new Vector3(1, 2, 3);
		field.HelpingArrows = new GameObject("Arrows");
		field.HomeTriger = new GameObject("Home");
		field.thirdpesoncontrollerScript = controller;
		field.AttackButton = new GameObject("AttackButton");
		field.jumpButton = new GameObject("JumpButton");
		field.mapPointInMap = new GameObject("MapPoint");
		Engine.Frame();
		Enter(field, controller.gameObject);
		// On entry the player loses control while the cart animates: controller, joystick, map
		// point and Gobar all go off.
		Assert.False(controller.enabled || field.Joystick.activeSelf || field.mapPointInMap.activeSelf || field.Gobar.activeSelf);
		Assert.True(field.cartAnimator.enabled);
		// Run(2) is 100 frames; by then control is back, the home trigger is shown and Gobar sits
		// at the drop position.
		Run(2);
		Assert.True(controller.enabled && field.Joystick.activeSelf && field.HomeTriger.activeSelf && field.Gobar.activeSelf);
		Near(new Vector3(1, 2, 3), field.Gobar.transform.position);
		Assert.Equal(0.7f, controller.speed);

		GrossCatching grass = Add<GrossCatching>("Grass");
		grass.tag = "Food";
		grass.HomeTriger = field.HomeTriger;
		Child(grass.HomeTriger);
		Child(grass.HomeTriger);
		HomeEntering home = grass.HomeTriger.AddComponent<HomeEntering>();
		home.uihandlerScript = ui;
		grass.mapPointOfFood = new GameObject("FoodPoint");
		// The horse head is the player's seventh child, after the six riders Player() creates.
		GameObject head = Child(controller.gameObject, "HorseHead");
		head.tag = "HorseHead";
		Engine.Frame();
		// The grass hides the home trigger on its first frame, although the field had shown it.
		Assert.False(grass.HomeTriger.activeSelf);
		Enter(grass, controller.gameObject);
		// Touching the grass parents it to the horse head at a fixed offset, shows home with its
		// second child and hides the food map point.
		Assert.Same(head.transform, grass.transform.parent);
		Near(new Vector3(-0.11f, 0.37f, 0.361f), grass.transform.localPosition);
		Assert.True(grass.HomeTriger.activeSelf && grass.HomeTriger.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(grass.mapPointOfFood.activeSelf);
		Enter(home, grass.gameObject);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
	}

	[Fact]
	public void HomeCompletesForAFarmerChildButNotForAnyoneElse()
	{
		UIHandler ui = Demo(4);
		HomeEntering home = Add<HomeEntering>("Home");
		home.uihandlerScript = ui;
		// A bare rider: its child at index 3, Rider 3, has no tag yet, so this entry must not
		// complete.
		GameObject rider = Player().gameObject;
		Engine.Frame();
		Enter(home, rider);
		Assert.False(ui.GameCompleteDialogue.activeSelf);
		rider.transform.GetChild(3).tag = "Farmer";
		Enter(home, rider);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
	}

	[Fact]
	public void LevelEndingsHideTheRiderAndCompleteAfterTheirDelay()
	{
		foreach (int level in new[] { 2, 3 })
		{
			// Each completion stops time, so every pass restores the time scale before loading its
			// level.
			Time.timeScale = 1;
			UIHandler ui = Demo(level);
			LevelEnding ending = Add<LevelEnding>("Ending");
			ending.uihandlerScript = ui;
			ending.OwnCam = new GameObject("OwnCam");
			ending.Arrows = new GameObject("Arrows");
			ending.Rider = new GameObject("Rider");
			ending.JumpButton = new GameObject("JumpButton");
			GameObject dude = Player().gameObject;
			Engine.Frame();
			Assert.False(ending.OwnCam.activeSelf || ending.Rider.activeSelf);
			Assert.Equal(level == 3, ending.JumpButton.activeSelf);
			Enter(ending, dude);
			Assert.False(ending.Arrows.activeSelf || dude.transform.GetChild(0).gameObject.activeSelf);
			// The hidden rider model depends on the level: child 1 on level 2, child 3 on level 3.
			Assert.False(dude.transform.GetChild(level == 2 ? 1 : 3).gameObject.activeSelf);
			Assert.Equal(level == 3, ending.Rider.activeSelf && ending.OwnCam.activeSelf);
			// Level 2 runs 3 frames and level 3 runs 195 frames without completing; 10 more frames
			// then complete, so the delays lie between 0.06 and 0.26 s and between 3.9 and 4.1 s.
			Run(level == 2 ? 0.06f : 3.9f);
			Assert.False(ui.GameCompleteDialogue.activeSelf);
			Run(0.2f);
			Assert.True(ui.GameCompleteDialogue.activeSelf);
			Assert.Equal(0, Time.timeScale);
		}
	}
}

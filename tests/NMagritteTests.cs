/*
 * Runs the NMagritte description layer on the Kiosk class. Descriptions are declared through
 * Aspect.Of, read and written through ModelManager aspects, parsed from and printed to strings,
 * and validated. They are also looked up in DescriptionsManager by entity and by name, and copied
 * when a manager mutates them. The static fields matter beyond the first test: the lookups in the
 * second test must return these same instances, and the count of four assumes these are Kiosk's
 * only descriptions.
 */
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte.Validation;
using Xunit;

namespace Tests
{
  public class NMagritteTests
  {
    public class Kiosk
    {
      public string Name { get; set; }
      public int Id { get; set; }
      public int? Version { get; set; }
      public ISet<string> Tags = new HashSet<string>();
    }

    /// <summary>
    /// Name is required, marked by BeName as the entity's name (GetNameDescriptionOf returns it),
    /// and limited to six characters. So "Depot" (5) passes, "" fails with ValueRequired, and
    /// "Railway" (7) fails with the condition's own text.
    /// </summary>
    static readonly TextDescription<Kiosk> Name = Aspect.Of<TextDescription<Kiosk>>("Name", d =>
    {
      d.IsRequired = true;
      d.BeName();
      d.Getter = o => o.Name;
      d.Setter = (o, v) => o.Name = v;
      d.AddCondition(v => v.Length <= 6, "At most six letters");
    });

    /// <summary>
    /// IsIdentity makes this the description GetIdentityOf returns, and the "000" format pads to
    /// three digits, so 42 prints as "042".
    /// </summary>
    static readonly IntDescription<Kiosk> Id = Aspect.Of<IntDescription<Kiosk>>("Id", d =>
    {
      d.IsIdentity = true;
      d.PrintFormat = "000";
      d.Getter = o => o.Id;
      d.Setter = (o, v) => o.Id = v;
    });

    /// <summary>
    /// When the predicate reports no Version, PrintValue shows "---" instead of a number; parsing
    /// "3" still validates as a plain int.
    /// </summary>
    static readonly IntDescription<Kiosk> Version = Aspect.Of<IntDescription<Kiosk>>("Version", d =>
    {
      d.EmptyValueName = "---";
      d.EmptyValuePredicate = o => !o.Version.HasValue;
      d.Getter = o => o.Version.Value;
      d.Setter = (o, v) => o.Version = v;
    });

    static readonly ToManyRelationDescription<Kiosk, string> Tags =
      Aspect.Of<ToManyRelationDescription<Kiosk, string>>("Tags", d => d.Getter = o => o.Tags);

    /// <summary>
    /// The state is cast to ValidationFailure, so calling this on a successful state throws
    /// InvalidCastException instead of returning null.
    /// </summary>
    static IValidationCause FirstCause(ValidationState state)
    {
      return ((ValidationFailure)state).Causes[0];
    }

    [Fact]
    public void TextAndIntDescriptionsReadParsePrintAndValidate()
    {
      var kiosk = new Kiosk { Name = "Mall", Id = 7 };
      var manager = new ModelManager();
      Assert.Equal("Mall", manager.GetAspect(kiosk, Name).Value);
      manager.GetAspect(kiosk, Id).Value = Id.ParseValueFrom("42");
      Assert.Equal(42, kiosk.Id);
      Assert.Equal("042", Id.PrintValue(Id.ValueOf(kiosk)));
      // The empty predicate keeps the getter (o.Version.Value) from throwing.
      Assert.Equal("---", Version.PrintValue(manager.GetAspect(kiosk, Version).Value));

      Assert.True(Name.ValidateStringValue("Depot").IsSuccessful());
      Assert.IsType<ValueRequired>(FirstCause(Name.ValidateStringValue("")));
      Assert.Equal("At most six letters", ((ValidationFailure)Name.ValidateStringValue("Railway")).DisplayString());
      Assert.IsType<BadStringFormat>(FirstCause(Id.ValidateStringValue("4x")));
      Assert.True(Version.ValidateStringValue("3").IsSuccessful());
    }

    [Fact]
    public void DescriptionsManagerFindsDescriptionsByEntityAndNameAndMutatesCopies()
    {
      Assert.Same(Name, Description.Of<Kiosk>("Name"));
      Assert.Same(Id, DescriptionsManager.Default.GetIdentityOf(typeof(Kiosk)));
      Assert.Same(Name, DescriptionsManager.Default.GetNameDescriptionOf(typeof(Kiosk)));
      var absent = Assert.Throws<DescriptionAbsentException>(() => Description.Of<Kiosk>("Address"));
      Assert.Equal("Description of Kiosk.Address absent", absent.Message);

      var manager = new DescriptionsManager();
      manager.Descriptions.AddRange(DescriptionsManager.Default.GetDescriptionsOf(typeof(Kiosk)));
      // Mutate does not touch the shared Name. ForEachDescriptionOf hands out a copy with
      // IsReadOnly set, and the last three asserts check both of these facts.
      manager.Mutate(Name, d => d.IsReadOnly = true);
      var built = new List<IDescription>();
      manager.ForEachDescriptionOf(typeof(Kiosk), new NullDescriptionsFilter(), built.Add);
      var name = built.Find(each => each.IsSameAs(Name));
      // The four are Name, Id, Version and Tags; the list is copied from Default, so any other
      // Kiosk description registered in this process would change this count.
      Assert.Equal(4, built.Count);
      Assert.NotSame(Name, name);
      Assert.True(name.IsReadOnly);
      Assert.False(Name.IsReadOnly);
    }

    [Fact]
    public void ToManyRelationAddsAndRemovesItemsThroughItsListAspect()
    {
      var kiosk = new Kiosk();
      var aspect = (IListAspect)new ModelManager().GetAspect(kiosk, Tags);
      // Both adds and the remove go through the aspect into kiosk.Tags, so two adds and one remove
      // leave only "card" in the set.
      aspect.AddItem("cash");
      aspect.AddItem("card");
      aspect.RemoveItem("cash");
      Assert.Equal(new[] { "card" }, kiosk.Tags);
      // A set is handed out as a collection the table controllers can count and copy.
      Assert.Equal(new object[] { "card" }, new ArrayList((ICollection)aspect.Value).ToArray());
      // AspectClass is the item type of the relation, here the second type argument, string.
      Assert.Equal(typeof(string), Tags.AspectClass);
    }
  }
}

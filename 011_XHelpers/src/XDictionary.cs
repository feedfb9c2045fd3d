using System.Collections;
using System.Collections.Generic;

namespace XHelpers;

//: *** Хелпер-класс словаря.
public class XDictionary <TKey, TValue> : DictionaryBase
{
  //: ■■■ : XDictionary

  //:   *** Индексатор по ключу.
  public TValue this [TKey key]
    {
      get
        {
          // For a missing key the underlying Hashtable yields null. The cast then gives null for
          // reference types and throws NullReferenceException for value types.
          return (TValue) Dictionary [key];
        }
      set
        {
          // Setting adds the key when it is absent and overwrites it otherwise, unlike Add, which
          // throws ArgumentException on a duplicate key.
          Dictionary [key] = value;
        }
    } /*indexer*/

  //:   *** Все ключи в словаре.
  public ICollection < TKey > Keys
    {
      // Keys is a snapshot in hash order, not insertion order. Later changes to the dictionary do
      // not appear in it, and editing it does not affect the dictionary.
      get { List < TKey > keys = new List < TKey > ();
            foreach (TKey key in Dictionary.Keys)
              keys.Add (key);
            return keys;
          }
    } /*Keys*/


  //:   *** Все объекты в словаре.
  public ICollection Values
    { get { List < TValue > values = new List < TValue > ();
            // Values is also a snapshot. Its order matches Keys only if nothing changed between
            // the two reads.
            foreach (TValue value in Dictionary.Values)
              values.Add (value);
            return values;
          }
    } /*Values*/

  //:   *** Добавляет объект в словарь.
  //: [arg-in] key ключ объекта в словаре
  //: [arg-in] value объект
  public void Add (TKey key, TValue value) => Dictionary.Add (key, value);


  //:   *** Проверяет наличие объекта с указанным ключом в словаре.
  //: [arg-in] key ключ объекта
  public bool Contains (TKey key) => Dictionary.Contains (key);


  //:   *** Удаляет объект из словаря по указанному ключу.
  //: [arg-in] key ключ объекта
  public void Remove (TKey key) => Dictionary.Remove (key);


  //:   %% Инициализатор типа.
  static XDictionary ()
    {
      Library.Access ();
    } /*cctor*/

  //# ■■■ : XDictionary
} /*class XDictionary*/

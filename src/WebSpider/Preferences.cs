/*
 * Holds a project's settings as four fixed sections plus a tag holding an ObjectWarehouse, in
 * which the cookie preference is stored under a short id. The constructor runs resetDefaults,
 * which replaces every section and the warehouse. Clone copies each section and the warehouse
 * through their own Clone methods.
 */
namespace Velrinia.WebSpider {
  using System;
  using Velrinia.Utility.Data;
  [Serializable()]
  public class Preferences:ICloneable {
    /// <summary>
    /// Ids are cast to short when used as warehouse keys.
    /// </summary>
    public enum OBJECT_WAREHOUSE_OBJECT_ID_ENUM:short{COOKIE_PREFERENCE};
    public SavePreference savePreference;
    public ParsingPreference parsingPreference;
    public DownloadPreference downloadPreference;
    public PrivacyPreference privacyPreference;
    /// <summary>
    /// Holds the ObjectWarehouse that the getters below cast back to that type.
    /// </summary>
    public object tag;
    public Preferences(){
      this.resetDefaults();
    }
    public void resetDefaults() {
      savePreference= new SavePreference();
      parsingPreference= new ParsingPreference();
      downloadPreference= new DownloadPreference();
      privacyPreference= new PrivacyPreference();
      ObjectWarehouse objectWarehouse = new ObjectWarehouse();
      objectWarehouse.addObject((short) OBJECT_WAREHOUSE_OBJECT_ID_ENUM.COOKIE_PREFERENCE, new CookiePreference());
      this.tag = objectWarehouse;
    }

    /// <summary>
    /// Returns null when there is no warehouse or no entry under the id.
    /// </summary>
    public Object getObjectWarehouseObject(OBJECT_WAREHOUSE_OBJECT_ID_ENUM objectWhId){
      if(this.tag != null){
        return ((ObjectWarehouse)this.tag).getObject((short) objectWhId);
      }
      return null;
    }

    /// <summary>
    /// Creates the warehouse if it is missing. Only the cookie id is supported; any other id
    /// throws.
    /// </summary>
    public void createObjectWarehouseObject(OBJECT_WAREHOUSE_OBJECT_ID_ENUM objectWhId){
      if(this.tag == null){
        this.tag = new ObjectWarehouse();
      } 
      if(objectWhId == OBJECT_WAREHOUSE_OBJECT_ID_ENUM.COOKIE_PREFERENCE){
        ((ObjectWarehouse) this.tag).addObject((short) objectWhId, new CookiePreference());
      }else{
        throw new Exception("Neglected object creation for object-warehouse: Preferences.createObjectWarehouseObject()");
      }
    }

    public CookiePreference getCookiePreference(){
      Object o = this.getObjectWarehouseObject(OBJECT_WAREHOUSE_OBJECT_ID_ENUM.COOKIE_PREFERENCE);
      if(o == null){
        return null;
      }else{
        return (CookiePreference)o;
      }
    }

    public Object Clone() {
      // The new instance first builds its own defaults. If this tag is null, the clone keeps that
      // fresh warehouse rather than null.
      Preferences clone = new Preferences();
      clone.savePreference= (SavePreference) this.savePreference.Clone();
      clone.parsingPreference= (ParsingPreference) this.parsingPreference.Clone();
      clone.downloadPreference= (DownloadPreference) this.downloadPreference.Clone();
      clone.privacyPreference= (PrivacyPreference) this.privacyPreference.Clone();
      if(this.tag!=null){
        clone.tag = ((ObjectWarehouse)this.tag).Clone();
      }
      return clone;
    }
  }
}

/*
 * Maps attachment records between the data layer and domain objects and manages their stored
 * files. Save and GetById go through the shared Context from BusinessManagerBase.
 * GetAttachmentsByTransactionId filters by owning entity and type. DeleteAttachmentById removes
 * both the uploaded file on the web server and its database row.
 */
using System.Collections.Generic;
using Inventory.Business.DomainObjects;
using System.Linq;
using Inventory.DAL;
using System.IO;
using System.Web;

namespace Inventory.Business.API
{
    public class Attachment:BusinessManagerBase<Inventory.Business.DomainObjects.Attachment>
    {
        

        public override void Save(Inventory.Business.DomainObjects.Attachment entity)
        {
            Inventory.DAL.Attachments dalEntity = entity.ToDalObject(Context);
            Context.SaveChanges();
        }

        public override void Commit(Business.DomainObjects.Attachment entity)
        {
 
        }

        public override Business.DomainObjects.Attachment GetById(int id)
        {
            var attachment = Context.Attachments.Include("AttachmentTypes").Where(a => a.ID == id).FirstOrDefault();

            if (attachment == null)
            {
                throw new CommonObjects.EntityNotFoundException("Attachment", id);
            }

            return attachment.ToDomainObject();
        }

        public List<Inventory.Business.DomainObjects.Attachment> GetAttachmentsByTransactionId(int transactionId, AttachmentType type)
        {
            List<Inventory.Business.DomainObjects.Attachment> attachments = new List<DomainObjects.Attachment>();
            // Matches on EntityID and on the type's numeric ID, which comes from casting the
            // AttachmentType enum value to int.
            var entityAttachments = Context.Attachments.Include("AttachmentTypes").Where(a => a.EntityID == transactionId&&a.AttachmentTypes.ID==(int)type);
            if (entityAttachments != null)
                attachments = entityAttachments.ToDomainObject();
            return attachments;
        }
       

        public bool DeleteAttachmentById(int attachmentId)
        {
            bool isDocumentDeleted = false;
            var isDocumentFound =  Context.Attachments.Where(a => a.ID == attachmentId).FirstOrDefault();

            if (isDocumentFound == null)
                return isDocumentDeleted;

            // The stored file name is the entity id and the attachment name joined by an
            // underscore, under the attachment's Path. For example, Path ~/Files, EntityID 12 and
            // Name a.pdf map ~/Files/12_a.pdf. This needs a live HttpContext.
            string serverPath = HttpContext.Current.Server.MapPath(string.Format("{0}/{1}_{2}", isDocumentFound.Path, isDocumentFound.EntityID, isDocumentFound.Name));

            bool isExist = System.IO.File.Exists(serverPath);

            if (isExist)
                System.IO.File.Delete(serverPath);


            Context.DeleteObject(isDocumentFound);
            Context.SaveChanges();

            isDocumentDeleted = true;

            return isDocumentDeleted;
        }
    }
}
